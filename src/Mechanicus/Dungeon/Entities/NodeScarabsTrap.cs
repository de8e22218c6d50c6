/*
 * Defines the saved state of a scarab trap and the component that uses it to turn a Node into an
 * interactive, awakable, saveable trap. NodeScarabsTrapData.Setup copies trigger rules from the
 * ScarabsTrap config, and the component calls it during its own Setup. The component then caches
 * Node and Model in Prepare, registers itself in four Search lists and calls data.Init in
 * Initialize, and unregisters in OnDestroy. IsActive combines the disable flag, the awake flag and
 * the execution cap held in data. GetData and Inject exchange this data at index 0 and the Node's
 * NodeData at index 1.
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

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Setup does not assign isAwake, interactiveIsDisable, the two has* flags or the two counters,
    /// so on a new instance they start at false or 0.
    /// </summary>
    [System.Serializable]
    public class NodeScarabsTrapData : ISavedInjectable
    {
        public bool                         isAwake;

        /// <summary>
        /// Read by IsActive: while this is true the trap is inactive, whatever its awake state or
        /// execution count.
        /// </summary>
        public bool                         interactiveIsDisable;

        public bool                         autoExecuteWhenEnterRoom;

        public bool                         hasAutoExecuteWhenEnterRoom;

        public bool                         isAutoExecuteWhenAwakeGaugeIncreased;

        public bool                         hasAutoExecuteWhenAwakeGaugeIncreased;

        /// <summary>
        /// Exposed through INodeInteractive.NbFullTurnSinceAwake.
        /// </summary>
        public int                          currentNbFullTurnUntilAwake;

        public int                          autoExecuteEveryXTurn;

        /// <summary>
        /// Assigned from the config entity by reference, so this list is shared with the entity
        /// rather than copied.
        /// </summary>
        public List<int>                    autoExecuteAtFullTurns;
        
        /// <summary>
        /// A value of -1 or lower means there is no cap. Otherwise IsActive fails once
        /// currentExecution reaches this value.
        /// </summary>
        public int                          maxExecution;

        /// <summary>
        /// Raised by one on each call to IncreaseCurrentExecution.
        /// </summary>
        public int                          currentExecution;

        public AWAKE_LEVEL                  awakeLevel;


        public void Setup(ScarabsTrap entity)
        {
            // The entity prepares itself before any of its fields are read, so values it sets up
            // are in place when they are copied.
            entity.Setup();
            
            // The config field autoExecuteWhenAwakeLevelIncreased is stored under the gauge name
            // that INodeInteractive uses.
            isAutoExecuteWhenAwakeGaugeIncreased = entity.autoExecuteWhenAwakeLevelIncreased;

            autoExecuteEveryXTurn = entity.autoExecuteEveryXTurn;

            autoExecuteAtFullTurns = entity.autoExecuteAtFullTurns;
            
            autoExecuteWhenEnterRoom = entity.autoExecuteWhenEnterRoom;

            maxExecution = entity.maxExecution;

            awakeLevel = entity.awakeLevel;
        }

        public void Init(NodeScarabsTrap node)
        {
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            var nodeData = oldObj as NodeScarabsTrapData;
            if (nodeData == null) return;

            var newNodeData = newObj as NodeScarabsTrapData;
            if (newNodeData == null) return;
        }
    }

    [RequireComponent(typeof(Node))]
    // ReSharper disable once InconsistentNaming
    public sealed class NodeScarabsTrap : MonoBehaviour, INodeSetupable<ScarabsTrap>, IPreparable, IInitializable, INodeInteractive, INodeAwakable, INodeSaveable, INodePlayer, INode, ISaveable
    {
        [SerializeField]
        [AssetList(Path = "/Data/Players")]
        private Player                                  player;
        
        /// <summary>
        /// The Odin attributes show the data in a labelled box that is read-only in both edit mode
        /// and play mode.
        /// </summary>
        [BoxGroup("Data")][HideLabel][DisableInEditorMode][DisableInPlayMode]
        public NodeScarabsTrapData data = new NodeScarabsTrapData();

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

        public Player Player => player;

        /// <summary>
        /// This is a lazy iterator: Node is only dereferenced once enumeration starts, so Prepare
        /// must have run by then. It yields every renderer point that GetPoints matches for
        /// "_HIT_".
        /// </summary>
        public IEnumerable<Transform> GetHitPoints()
        {

            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }

        }


        void INodeSetupable<ScarabsTrap>.Setup(ScarabsTrap entity)
        {
            data.Setup(entity);
        }

        //IPreparable
        void IPreparable.Prepare()
        {
            // Caches the required Node and the first NodeRenderer3DModel found on this object or
            // its children. The INode members below rely on Node being set.
            Node                = GetComponent<Node>();
            Model               = GetComponentInChildren<NodeRenderer3DModel>();
        }
        
        private void OnDestroy()
        {
            INode           nodeInterface   = this;
            // Removes the trap from the Search lists, so lookups through them stop returning this
            // destroyed component.
            nodeInterface.Despawn();
        }

        void IInitializable.Initialize()
        {
            INode           nodeInterface   = this;
            
            // Adds the trap to the interactive, awakable, scarab-trap and saveable lists that
            // Despawn later clears.
            nodeInterface.RefreshSearch();

            data.Init(this);
        }
    
        #region INodePlayer

        NodePlayer INodePlayer.GetNodePlayer()
        {
            // Returns the runtime player that DungeonManager associates with the configured Player
            // asset.
            return DungeonManager.GetPlayer(player);
        }

        Player INodePlayer.GetPlayer()
        {
            return Player;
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
            // Assigning null, or an object of another type, sets data to null through the as-cast.
            set { data = value as NodeScarabsTrapData; }
        }

        Transform INode.GetPivot()
        {
            return Node.pivot;
        }

        ZenveVik.PathFinding.GridNode INode.GridNode
        {
            // Grid placement and position live on Node.data, so they are saved with the second
            // object in GetData.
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
            Search.NodeScarabsTrap.Add(this);
            Search.INodeSaveables.Add(this);
        }

        void INode.Despawn()
        {
            Search.INodeInteractives.Remove(this);
            Search.INodeAwakables.Remove(this);
            Search.NodeScarabsTrap.Remove(this);
            Search.INodeSaveables.Remove(this);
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
        /// The checks run in order: disable flag, awake flag, execution cap. The first check that
        /// fails returns false.
        /// </summary>
        bool INodeInteractive.IsActive()
        {
            if (data.interactiveIsDisable) return false;
            if (!((INodeAwakable) this).IsAwake()) return false;
            // For example, maxExecution 3 allows currentExecution values 0, 1 and 2 and blocks at
            // 3. A maxExecution of -1 skips the cap, and 0 blocks from the start.
            if (data.maxExecution > -1 && data.currentExecution >= data.maxExecution) return false; 
            return true;
        }

        bool INodeInteractive.Disable {
            get { return data.interactiveIsDisable; }
            set { data.interactiveIsDisable = value; }
        }

        ITaskINodeInteractive INodeInteractive.GetTaskInitialize()
        {
            return new TaskINodeInteractiveScarabsTrapInitialize();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan()
        {
            return null;
        }


        ITaskINodeInteractive INodeInteractive.GetTaskExecute()
        {
            return new TaskINodeInteractiveScarabsTrapExecute();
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
            // Hands out the execute task's static check as a delegate for the caller to evaluate.
            return TaskINodeInteractiveScarabsTrapExecute.CanExecute;
        }

        bool INodeInteractive.CanDisable()
        {
            return false;
        }
        
        /// <summary>
        /// Returns the autoExecuteWhenEnterRoom value copied from the config.
        /// HasAutoExecuteWhenEnterRoom below reads and writes a separate field.
        /// </summary>
        public bool AutoExecuteWhenEnterRoom()
        {
            return data.autoExecuteWhenEnterRoom;
        }

        public bool HasAutoExecuteWhenEnterRoom { get { return data.hasAutoExecuteWhenEnterRoom; } set{ data.hasAutoExecuteWhenEnterRoom = value; } }
        
        bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased()
        {
            return data.isAutoExecuteWhenAwakeGaugeIncreased;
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
            // Returns the list shared with the config. It is null if Setup has not run, or if the
            // config list was null.
            return data.autoExecuteAtFullTurns;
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
            // Each call adds one, which is how IsActive enforces maxExecution.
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
            // Several traps may fire together; the throne does not allow this.
            return true;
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

        /// <summary>
        /// Every save-task hook here returns null. The persisted state is what ISaveable.GetData
        /// yields.
        /// </summary>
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
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

        #endregion

        #region ISaveable

        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            
            // Index 0 is the trap data and index 1 is the Node's NodeData; Inject relies on this
            // order.
            yield return data;
            yield return Node.data;

        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // The loaded object is given the old and new instances and then becomes the live
                // data. If it is not a NodeScarabsTrapData, the field ends up null.
                data.Inject(this.data, data);
                
                this.data = data as NodeScarabsTrapData; 
            }

            if (index == 1)
            {
                data.Inject(this.Node.data, data);
                
                // Replaces the Node's NodeData, which backs the restored position and grid node.
                this.Node.data = data as NodeData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            // Node stays null until Prepare runs. A destroyed Node also compares equal to null
            // under Unity's rules.
            return Node != null;
        }


        #endregion
    }
}
