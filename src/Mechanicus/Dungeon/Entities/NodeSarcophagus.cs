/*
 * Lets a grid Node act as an interactive sarcophagus that the interaction system can execute while
 * the sarcophagus is awake, not disabled and under its execution cap. The lifecycle mirrors the
 * other node entities. Setup fills data from a Sarcophagus definition, Prepare caches the Node and
 * model, and Initialize registers the object in the interactive, awakable and saveable search
 * lists before calling data.Init. OnDestroy removes those registrations. Most interaction settings
 * are read straight from NodeSarcophagusData. The initialize and execute tasks are specific to the
 * sarcophagus, while enable, disable, activate and deactivate return null. Saving exposes data and
 * Node data, and GetLoadTask supplies a sarcophagus-specific load task.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Guarantees that a Node sits on the same GameObject, for the GetComponent call in Prepare.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public sealed class NodeSarcophagus : MonoBehaviour, INodeSetupable<Sarcophagus>, IPreparable, IInitializable, INodeInteractive, INodeAwakable, INodeSaveable, INodePlayer, INode, ISaveable
    {
        #region --- DATA ---

        /// <summary>
        /// Replaced wholesale by the INode.Data setter and by ISaveable.Inject, so other code
        /// should not keep its own reference to it.
        /// </summary>
        [BoxGroup("Data", showLabel: false), HideLabel, DisableInEditorMode, DisableInPlayMode]
        public NodeSarcophagusData data = new NodeSarcophagusData();

        // Data
        [HideInInspector] public Node Node { get; private set; }
        [HideInInspector] public NodeRenderer3DModelSarcophagus Model { get; private set; }

        [SerializeField, AssetList(Path = "/Data/Players")]
        private Player player;

        #endregion

        #region --- REFS ---

        public Transform spawnPosition;

        #endregion

        #region --- UNITY ---

        void INodeSetupable<Sarcophagus>.Setup(Sarcophagus entity)
        {
            this.data.Setup(entity);
        }

        void IPreparable.Prepare()
        {
            this.Node = this.GetComponent<Node>();

            // Without the includeInactive argument, a model on an inactive child is not found and
            // Model stays null.
            this.Model = this.GetComponentInChildren<NodeRenderer3DModelSarcophagus>();
        }

        private void OnDestroy()
        {
            // Search
            ((INode)this).Despawn();
        }

        #endregion

        #region --- INIT ---

        /// <summary>
        /// Registration in the search lists happens before data.Init.
        /// </summary>
        void IInitializable.Initialize()
        {
            ((INode)this).RefreshSearch();

            this.data.Init(this);
        }

        #endregion

        #region --- INodePlayer ---

        NodePlayer INodePlayer.GetNodePlayer()
        {
            return DungeonManager.GetPlayer(this.player);
        }

        Player INodePlayer.GetPlayer()
        {
            return this.player;
        }

        #endregion

        #region --- INode ---

        Node INode.Get()
        {
            return this.Node;
        }
        object INode.Data
        {
            get => data;
            // The as-cast leaves data null if the assigned value is of another type.
            set => this.data = value as NodeSarcophagusData;
        }

        Transform INode.GetPivot()
        {
            return this.Node.pivot;
        }

        GridNode INode.GridNode
        {
            get => this.Node.data.GetGridNode();
            set => this.Node.data.SetGridNode(value);
        }

        IEnumerable<GridNode> INode.GetGridNodes()
        {
            return this.Node.data.GetGridNodes();
        }

        IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode)
        {
            return this.Node.data.GetGridNodes(gridNode);
        }

        Vector3 INode.Position
        {
            get => this.Node.data.GetPosition();
            set => this.Node.data.SetPosition(value);
        }

        int INode.GetSize()
        {
            return this.Node.size;
        }

        NodeRenderer3D INode.GetNodeRenderer()
        {
            return this.Node.nodeRenderer;
        }

        /// <summary>
        /// Adds the sarcophagus to three lists; Despawn removes it from exactly the same three.
        /// </summary>
        void INode.RefreshSearch()
        {
            INodeInteractives.Add(this);
            INodeAwakables.Add(this);
            INodeSaveables.Add(this);
        }

        void INode.Despawn()
        {
			INodeInteractives.Remove(this); 
			INodeAwakables.Remove(this);
            INodeSaveables.Remove(this);
        }

        Transform INode.GetPoint(string name)
        {
            return this.Node.nodeRenderer.GetPoint(name);
        }

        Vector3 INode.GetCenterPosition()
        {
            return this.Node.Position + this.Node.GetCenterOffset();
        }

        #endregion

        #region --- INodeInteractive ---

        /// <summary>
        /// The checks run in order: disabled flag, awake state, then the execution cap. A
        /// maxExecution of -1 or lower means no cap. For example, maxExecution 1 with
        /// currentExecution 1 is inactive, while maxExecution -1 stays active however many times it
        /// runs.
        /// </summary>
        bool INodeInteractive.IsActive()
        {
            if (this.data.interactiveIsDisable)
            {
                return false;
            }
            if (!((INodeAwakable)this).IsAwake())
            {
                return false;
            }
            if (this.data.maxExecution > -1 && this.data.currentExecution >= this.data.maxExecution)
            {
                return false;
            }

            return true;
        }

        bool INodeInteractive.Disable
        {
            get => this.data.interactiveIsDisable;
            set => this.data.interactiveIsDisable = value;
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
        /// Returns the static CanExecute method as a delegate; the interaction system supplies the
        /// node when it calls it.
        /// </summary>
        Func<INodeInteractive, bool> INodeInteractive.CanExecute()
        {
            return TaskINodeInteractiveSarcophagusExecute.CanExecute;
        }

        /// <summary>
        /// The sarcophagus never reports that it can be disabled through this call, even though the
        /// Disable property can still be set.
        /// </summary>
        bool INodeInteractive.CanDisable()
        {
            return false;
        }

        /// <summary>
        /// Declared public rather than as an explicit interface member, so it can be called
        /// directly on NodeSarcophagus.
        /// </summary>
        public bool AutoExecuteWhenEnterRoom()
        {
            return this.data.autoExecuteWhenEnterRoom;
        }

        public bool HasAutoExecuteWhenEnterRoom
        {
            get => this.data.hasAutoExecuteWhenEnterRoom;
            set => this.data.hasAutoExecuteWhenEnterRoom = value;
        }

        bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased()
        {
            return this.data.isAutoExecuteWhenAwakeGaugeIncreased;
        }

        bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased
        {
            get => this.data.hasAutoExecuteWhenAwakeGaugeIncreased;
            set => this.data.hasAutoExecuteWhenAwakeGaugeIncreased = value;
        }

        /// <summary>
        /// Reads and writes the data field currentNbFullTurnUntilAwake.
        /// </summary>
        int INodeInteractive.NbFullTurnSinceAwake
        {
            get => this.data.currentNbFullTurnUntilAwake;
            set => this.data.currentNbFullTurnUntilAwake = value;
        }

        int INodeInteractive.GetAutoExecuteEveryXTurn()
        {
            return this.data.autoExecuteEveryXTurn;
        }

        IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns()
        {
            return this.data.autoExecuteAtFullTurns;
        }

        int INodeInteractive.GetMaxExecution()
        {
            return this.data.maxExecution;
        }

        int INodeInteractive.GetCurrentExecution()
        {
            return this.data.currentExecution;
        }

        /// <summary>
        /// Raises the count that IsActive compares against maxExecution; there is no upper bound
        /// here.
        /// </summary>
        void INodeInteractive.IncreaseCurrentExecution()
        {
            this.data.currentExecution++;
        }

        /// <summary>
        /// Null means no camera rotation is requested when this node executes.
        /// </summary>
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
            return true;
        }

        bool INodeInteractive.NeedEnableOnFirstExecution()
        {
            return true;
        }

        #endregion

        #region --- INodeAwakable ---

        AWAKE_LEVEL INodeAwakable.GetAwakeLevel()
        {
            return this.data.awakeLevel;
        }

        bool INodeAwakable.IsAwake()
        {
            return this.data.isAwake;
        }

        void INodeAwakable.SetAwake(bool value)
        {
            this.data.isAwake = value;
        }

        /// <summary>
        /// With no activate or deactivate task, awake state changes only through SetAwake writing
        /// the flag.
        /// </summary>
        ITaskINodeAwakable INodeAwakable.GetTaskActivate()
        {
            return null;
        }

        ITaskINodeAwakable INodeAwakable.GetTaskDeactivate()
        {
            return null;
        }

        #endregion

        #region --- ISaveable ---

        /// <summary>
        /// Of the INodeSaveable tasks, only GetLoadTask returns a task; the others are null.
        /// </summary>
        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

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
            return new TaskLoadDataNodeSarcophagus(this);
        }

        /// <summary>
        /// The yield order fixes the indexes used by Inject: 0 is the sarcophagus data and 1 is the
        /// Node data.
        /// </summary>
        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            yield return data;
            yield return Node.data;
        }

        /// <summary>
        /// The incoming object's Inject receives the current object as the old value before the
        /// field is replaced. A wrong type at index 0 leaves data null after the as-cast.
        /// </summary>
        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                data.Inject(this.data, data);
                this.data = data as NodeSarcophagusData;
            }

            if (index == 1)
            {
                data.Inject(this.Node.data, data);
                this.Node.data = data as NodeData;
            }
        }

        /// <summary>
        /// Returns false until Prepare has assigned the Node component.
        /// </summary>
        bool ISaveable.IsSaveable()
        {
            return this.Node != null;
        }

        #endregion
    }
}
