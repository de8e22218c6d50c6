/*
 * Turns a Node game object into an interactive, awakable, saveable dungeon entity whose state
 * lives in a NodeSarcophagusData instance. The lifecycle runs in order: Setup hands the
 * Sarcophagus config to data.Setup, Prepare caches the Node and its 3D model, and Initialize
 * registers this component in four Search lists, which OnDestroy later clears. Most INode members
 * forward to the cached Node or to its NodeData, so they need Prepare to have run first. Saving
 * and loading exchange two objects in a fixed order: the sarcophagus data at index 0 and the
 * Node's data at index 1.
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
    [RequireComponent(typeof(Node))]
    // ReSharper disable once InconsistentNaming
    public sealed class NodeSarcophagus : MonoBehaviour, INodeSetupable<Sarcophagus>, IPreparable, IInitializable, INodeInteractive, INodeAwakable, INodeSaveable, INodePlayer, INode, ISaveable
    {
        /// <summary>
        /// The AssetList picker only offers Player assets under /Data/Players. This asset is the
        /// key used to find the runtime player that owns this node.
        /// </summary>
        [SerializeField]
        [AssetList(Path = "/Data/Players")]
        private Player                                  player;
        
        /// <summary>
        /// This instance is replaced as a whole by the INode.Data setter and by ISaveable.Inject,
        /// so a reference taken earlier may go stale after a load.
        /// </summary>
        public NodeSarcophagusData data = new NodeSarcophagusData();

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


        void INodeSetupable<Sarcophagus>.Setup(Sarcophagus entity)
        {
            data.Setup(entity);
        }

        //IPreparable
        void IPreparable.Prepare()
        {
            // RequireComponent guarantees a Node. Model is null if no NodeRenderer3DModel exists
            // on this object or on its children.
            Node                = GetComponent<Node>();
            Model               = GetComponentInChildren<NodeRenderer3DModel>();
        }
        
        private void OnDestroy()
        {
            // The cast through the interface is needed to reach the explicitly implemented
            // INode.Despawn.
            INode           nodeInterface   = this;
            nodeInterface.Despawn();
        }

        void IInitializable.Initialize()
        {
            INode           nodeInterface   = this;
            
            // Adds this node to the interactive, awakable, sarcophagus and saveable Search lists;
            // Despawn removes it from the same four lists.
            nodeInterface.RefreshSearch();


        }

        #region INodePlayer

        NodePlayer INodePlayer.GetNodePlayer()
        {
            // Resolves the runtime NodePlayer for the configured Player asset. The explicit cast
            // throws InvalidCastException if the lookup returns some other type.
            return (NodePlayer)DungeonManager.GetPlayer(player);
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
            // Assigning null, or any value that is not a NodeSarcophagusData, leaves data null
            // after the as-cast.
            set { data = value as NodeSarcophagusData; }
        }

        Transform INode.GetPivot()
        {
            return Node.pivot;
        }

        /// <summary>
        /// Grid placement and position are stored on the Node's NodeData, so they are saved as the
        /// second object in GetData.
        /// </summary>
        ZenveVik.PathFinding.GridNode INode.GridNode
        {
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
            Search.NodeSarcophagus.Add(this);
            Search.INodeSaveables.Add(this);
        }

        void INode.Despawn()
        {
            Search.INodeInteractives.Remove(this);
            Search.INodeAwakables.Remove(this);
            Search.NodeSarcophagus.Remove(this);
            Search.INodeSaveables.Remove(this);
        }

        Transform INode.GetPoint(string name)
        {
            return Node.nodeRenderer.GetPoint(name);
        }

        Vector3 INode.GetCenterPosition()
        {
            // The center is the Node's own Position plus its center offset. It does not use the
            // NodeData position that backs INode.Position.
            return Node.Position + Node.GetCenterOffset();
        }

        #endregion

        #region INodeInteractive

        /// <summary>
        /// Three gates are checked in order: the disable flag, the awake flag read through
        /// INodeAwakable, and the execution cap.
        /// </summary>
        bool INodeInteractive.IsActive()
        {
            if (data.interactiveIsDisable) return false;
            if (!((INodeAwakable) this).IsAwake()) return false;
            // A maxExecution of -1 or lower means there is no cap. With maxExecution 2,
            // currentExecution values 0 and 1 pass and 2 fails; a maxExecution of 0 fails from the
            // start.
            if (data.maxExecution > -1 && data.currentExecution >= data.maxExecution) return false;
            return true;
        }

        bool INodeInteractive.Disable {
            get { return data.interactiveIsDisable; }
            set { data.interactiveIsDisable = value; }
        }

        ITaskINodeInteractive INodeInteractive.GetTaskInitialize()
        {
            return new TaskINodeInteractiveSarcophagusInitialize();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan()
        {
            return null;
        }


        ITaskINodeInteractive INodeInteractive.GetTaskExecute()
        {
            return new TaskINodeInteractiveSarcophagusExecute();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskEnable()
        {
            return null;
        }

        ITaskINodeInteractive INodeInteractive.GetTaskDisable()
        {
            return null;
        }

        /// <summary>
        /// Returns the static predicate itself, not its result; the caller evaluates it later
        /// against an INodeInteractive.
        /// </summary>
        Func<INodeInteractive, bool> INodeInteractive.CanExecute()
        {
            return TaskINodeInteractiveSarcophagusExecute.CanExecute;
        }

        bool INodeInteractive.CanDisable()
        {
            return false;
        }

        /// <summary>
        /// Returns the stored autoExecuteWhenEnterRoom flag. HasAutoExecuteWhenEnterRoom below
        /// reads and writes a different field.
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

        /// <summary>
        /// Each call adds one, and IsActive compares this counter with maxExecution, so the node
        /// becomes inactive once the cap is reached.
        /// </summary>
        void INodeInteractive.IncreaseCurrentExecution()
        {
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

        /// <summary>
        /// Unlike the throne, this node can be triggered at the same time as others.
        /// </summary>
        bool INodeInteractive.CanBeTriggeredSimultaneously()
        {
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
        /// None of the save hooks supplies an entity or a task. The state this node persists is
        /// what ISaveable.GetData yields below.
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
            
            // Inject maps index 0 to this data and index 1 to Node.data, so it depends on this
            // yield order.
            yield return data;
            yield return Node.data;

        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // The incoming object receives both the current and the new instance before it
                // replaces the field. A value that is not a NodeSarcophagusData leaves the field
                // null.
                data.Inject(this.data, data);
                
                this.data = data as NodeSarcophagusData; 
            }

            if (index == 1)
            {
                // The same exchange for the Node's NodeData, which backs position and grid
                // placement.
                data.Inject(this.Node.data, data);
                
                this.Node.data = data as NodeData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            // Returns false until Prepare assigns Node. Unity's overloaded comparison also reports
            // a destroyed Node as null.
            return Node != null;
        }


        #endregion
    }
}
