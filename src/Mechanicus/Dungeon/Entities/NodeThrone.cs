/*
 * Defines the saved state of a throne and the component that turns a Node into an interactive,
 * awakable, saveable throne. Setup copies trigger rules from the Throne config into
 * NodeThroneData. Prepare caches Node and Model, Initialize registers the component in four Search
 * lists and calls data.Init, and OnDestroy unregisters it. Unlike the sarcophagus and the scarab
 * trap, the throne reports false for auto-execution when the awake gauge increases, has no list of
 * trigger turns, cannot be triggered simultaneously, and supplies a load task built around itself.
 * Saving and loading use the throne data at index 0 and the Node's NodeData at index 1.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using UnityEngine;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Data;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data;
using Sirenix.OdinInspector;
using Steamworks;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Setup does not assign the awake and disable flags, the has* flags or the counters, so on a
    /// new instance they start at false or 0.
    /// </summary>
    [System.Serializable]
    public class NodeThroneData : ISavedInjectable
    {
        public bool                         isAwake;

        public bool                         interactiveIsDisable;

        public bool                         autoExecuteWhenEnterRoom;

        public bool                         hasAutoExecuteWhenEnterRoom;

        public bool                         isAutoExecuteWhenAwakeGaugeIncreased;

        public bool                         hasAutoExecuteWhenAwakeGaugeIncreased;

        public int                          currentNbFullTurnUntilAwake;

        public int                          autoExecuteEveryXTurn;

        /// <summary>
        /// A value of -1 or lower disables the cap that IsActive checks.
        /// </summary>
        public int                          maxExecution;

        public int                          currentExecution;

        public AWAKE_LEVEL                  awakeLevel;

        public System.Guid                  lordGuid;

        public void Setup(Throne entity)
        {
            // The config entity prepares itself before its fields are copied.
            entity.Setup();
            
            // Stored here, but the throne's AutoExecuteWhenAwakeGaugeIncreased returns false
            // without reading this field.
            isAutoExecuteWhenAwakeGaugeIncreased = entity.autoExecuteWhenAwakeLevelIncreased;

            autoExecuteEveryXTurn = entity.autoExecuteEveryXTurn;
            
            autoExecuteWhenEnterRoom = entity.autoExecuteWhenEnterRoom;

            maxExecution = entity.maxExecution;

            awakeLevel = entity.awakeLevel;
        }

        public void Init(NodeThrone nodeThrone)
        {
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            var nodeData = oldObj as NodeThroneData;
            if (nodeData == null) return;

            var newNodeData = newObj as NodeThroneData;
            if (newNodeData == null) return;
        }
    }

    /// <summary>
    /// The class derives from Odin's SerializedMonoBehaviour, whose serializer also handles
    /// interface-typed fields such as spawnedNode and spawnedEntity, which Unity's own serializer
    /// skips.
    /// </summary>
    [RequireComponent(typeof(Node))]
    // ReSharper disable once InconsistentNaming
    public sealed class NodeThrone : SerializedMonoBehaviour, INodeSetupable<Throne>, IPreparable, IInitializable, INodeInteractive, INodeAwakable, INodeSaveable, INodePlayer, INode, ISaveable
    {
        [SerializeField]
        [AssetList(Path = "/Data/Players")]
        private Player                                  player;
        
        public Collider             colliderNotWalkableSpawn;
        
        public INodeControllable    spawnedNode;
        public IEntity              spawnedEntity;  
        
        /// <summary>
        /// NonSerialized keeps data out of both Unity and Odin serialization, while ShowInInspector
        /// still displays the live instance. The throne's saved state therefore moves through
        /// ISaveable.GetData and Inject, not through the scene serializer.
        /// </summary>
        [System.NonSerialized][ShowInInspector][BoxGroup("Data")][HideLabel]
        public NodeThroneData data = new NodeThroneData();

        [HideInInspector] public Node                  Node
        {
            get;
            private set;
        }

        [HideInInspector] public NodeRenderer3DModel   Model
        {
            get;
            private set;
        }

        void INodeSetupable<Throne>.Setup(Throne entity)
        {
            data.Setup(entity);
        }

        //IPreparable
        void IPreparable.Prepare()
        {
            // RequireComponent guarantees a Node. Model is null if no NodeRenderer3DModel exists
            // on this object or below it.
            Node                = GetComponent<Node>();
            Model               = GetComponentInChildren<NodeRenderer3DModel>();
        }
        
        private void OnDestroy()
        {
            INode           nodeInterface   = this;
            // Undoes RefreshSearch, so the four Search lists drop this throne when its object is
            // destroyed.
            nodeInterface.Despawn();
        }

        void IInitializable.Initialize()
        {
            INode           nodeInterface   = this;
            
            nodeInterface.RefreshSearch();

            data.Init(this);
        }
    
        #region INodePlayer

        NodePlayer INodePlayer.GetNodePlayer()
        {
            // Looks up the runtime NodePlayer for the Player asset; GetPlayer below returns the
            // asset itself.
            return DungeonManager.GetPlayer(player);
        }

        Player INodePlayer.GetPlayer()
        {
            return player;
        }

        #endregion

        #region INode
        
        Node INode.Get()
        {
            return Node;
        }

        object INode.Data
        {
            get { return data; }
            // Assigning null, or any value that is not a NodeThroneData, leaves data null.
            set { data = value as NodeThroneData; }
        }

        Transform INode.GetPivot()
        {
            return Node.pivot;
        }

        ZenveVik.PathFinding.GridNode INode.GridNode
        {
            // Stored in the Node's NodeData, which GetData saves as the second object.
            get { return Node.data.GetGridNode(); }
            set { Node.data.SetGridNode(value); }
        }

        IEnumerable<ZenveVik.PathFinding.GridNode> INode.GetGridNodes()
        {
            return Node.data.GetGridNodes();
        }

        IEnumerable<ZenveVik.PathFinding.GridNode> INode.GetGridNodes(ZenveVik.PathFinding.GridNode gridNode)
        {
            return Node.data.GetGridNodes(gridNode);
        }

        Vector3 INode.Position
        {
            get { return Node.data.GetPosition(); }
            set { Node.data.SetPosition(value); }
        }

        int INode.GetSize()
        {
            return Node.size;
        }

        NodeRenderer3D INode.GetNodeRenderer()
        {
            return Node.nodeRenderer;
        }

        void INode.RefreshSearch()
        {
            Search.INodeInteractives.Add(this);
            Search.INodeAwakables.Add(this);
            Search.INodeSaveables.Add(this);
            Search.NodeThrones.Add(this);
        }

        void INode.Despawn()
        {
            Search.INodeInteractives.Remove(this);
            Search.INodeAwakables.Remove(this);
            Search.INodeSaveables.Remove(this);
            Search.NodeThrones.Remove(this);
        }

        Transform INode.GetPoint(string name)
        {
            return Node.nodeRenderer.GetPoint(name);
        }

        Vector3 INode.GetCenterPosition()
        {
            return Node.Position + Node.GetCenterOffset();
        }

        #endregion

        #region INodeInteractive

        /// <summary>
        /// Returns false when the throne is disabled or asleep, or when currentExecution has
        /// reached a non-negative maxExecution. For example, with maxExecution 1, one execution
        /// takes currentExecution to 1 through IncreaseCurrentExecution, and IsActive then returns
        /// false.
        /// </summary>
        bool INodeInteractive.IsActive()
        {
            if (data.interactiveIsDisable) return false;
            if (!((INodeAwakable) this).IsAwake()) return false;
            if (data.maxExecution > -1 && data.currentExecution >= data.maxExecution) return false;
            return true;
        }

        bool INodeInteractive.Disable {
            get { return data.interactiveIsDisable; }
            set { data.interactiveIsDisable = value; }
        }

        ITaskINodeInteractive INodeInteractive.GetTaskInitialize()
        {
            return new TaskINodeInteractiveThroneInitialize();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan()
        {
            return null;
        }


        ITaskINodeInteractive INodeInteractive.GetTaskExecute()
        {
            return new TaskINodeInteractiveThroneExecute();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskEnable()
        {
            return null;
        }

        ITaskINodeInteractive INodeInteractive.GetTaskDisable()
        {
            return null;
        }

        Func<INodeInteractive, bool> INodeInteractive.CanExecute()
        {
            // Returns the static check as a delegate, which the caller evaluates later.
            return TaskINodeInteractiveThroneExecute.CanExecute;
        }

        bool INodeInteractive.CanDisable()
        {
            return false;
        }

        /// <summary>
        /// Public; returns the copied autoExecuteWhenEnterRoom. HasAutoExecuteWhenEnterRoom is a
        /// separate read/write flag in data.
        /// </summary>
        public bool AutoExecuteWhenEnterRoom()
        {
            return data.autoExecuteWhenEnterRoom;
        }
        
        public bool HasAutoExecuteWhenEnterRoom { get { return data.hasAutoExecuteWhenEnterRoom; } set{ data.hasAutoExecuteWhenEnterRoom = value; } }

        bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased()
        {
            // Always false for the throne, whatever isAutoExecuteWhenAwakeGaugeIncreased holds.
            return false;
        }
        
        bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased { get { return data.hasAutoExecuteWhenAwakeGaugeIncreased; } set{ data.hasAutoExecuteWhenAwakeGaugeIncreased = value; } }

        int INodeInteractive.NbFullTurnSinceAwake
        {
            get { return data.currentNbFullTurnUntilAwake; }
            set { data.currentNbFullTurnUntilAwake = value; }
        }

        int INodeInteractive.GetAutoExecuteEveryXTurn()
        {
            return data.autoExecuteEveryXTurn;
        }

        IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns()
        {
            // Yields an empty sequence rather than null; NodeThroneData keeps no list of turns.
            yield break;
        }

        int INodeInteractive.GetMaxExecution()
        {
            return data.maxExecution;
        }

        int INodeInteractive.GetCurrentExecution()
        {
            return data.currentExecution;
        }

        void INodeInteractive.IncreaseCurrentExecution()
        {
            // Each execution raises the counter by one, moving the node toward its maxExecution
            // cap.
            data.currentExecution++;
        }

        float? INodeInteractive.GetCameraRotation()
        {
            return null;
        }

        bool INodeInteractive.CenterOnNodeWhenExecuted()
        {
            return true;
        }

        bool INodeInteractive.CanBeTriggeredSimultaneously()
        {
            // The throne may not be triggered together with other interactives, unlike the
            // sarcophagus and the scarab trap.
            return false;
        }

        bool INodeInteractive.NeedEnableOnFirstExecution()
        {
            return true;
        }

        #endregion

        #region INodeAwakable

        AWAKE_LEVEL INodeAwakable.GetAwakeLevel()
        {
            return data.awakeLevel;
        }

        bool INodeAwakable.IsAwake()
        {
            return data.isAwake;
        }

        void INodeAwakable.SetAwake(bool value)
        {
            data.isAwake = value;
        }

        ITaskINodeAwakable INodeAwakable.GetTaskActivate()
        {
            return null;
        }

        ITaskINodeAwakable INodeAwakable.GetTaskDeactivate()
        {
            return null;
        }

        #endregion

        #region INodeSaveable

        IEntity INodeSaveable.GetEntity()
        {
            return null;
        }

        ITaskSaveData INodeSaveable.GetSaveTask()
        {
            return null;
        }

        ITaskInjectData INodeSaveable.GetInjectTask()
        {
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTask()
        {
            // This is the only save hook here that returns something: a load task constructed
            // around this throne. The other hooks return null.
            return new TaskLoadDataNodeThrone(this);
        }

        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

        #endregion

        #region ISaveable

        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            
            // The yield order fixes the indices Inject expects: 0 for the throne data and 1 for
            // Node.data.
            yield return data;
            yield return Node.data;

        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // The loaded object is given the old and new instances and then replaces the live
                // data. The as-cast gives null for any other type.
                data.Inject(this.data, data);
                
                this.data = data as NodeThroneData; 
            }

            if (index == 1)
            {
                data.Inject(this.Node.data, data);
                
                // Swaps in the loaded NodeData, which backs INode.Position and GridNode.
                this.Node.data = data as NodeData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            // Node is assigned in Prepare; before that, or once Unity has destroyed it, this
            // returns false.
            return Node != null;
        }


        #endregion
    }
}
