/*
 * Connects the FlayedOneSpawn node to the dungeon's interaction, awakening and save systems.
 * Prepare caches the sibling Node. Initialize registers the node in three Search lists, and
 * OnDestroy removes it from them. Turn and execution state is read from and written to the
 * NodeFlayedOneSpawnData instance, whose settings come from the FlayedOneSpawn entity through
 * Setup. Unlike the barrier wall, this node can have an execution cap and turn-based
 * auto-execution.
 */
using Sirenix.Serialization;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    public sealed class NodeFlayedOneSpawn :
        MonoBehaviour,
        INodeSetupable<FlayedOneSpawn>,
        IPreparable,
        IInitializable,
        INodeInteractive,
        INodeAwakable,
        INodeSaveable,
        INodePlayer
    {
        /// <summary>
        /// Owning player; GetNodePlayer looks up the live dungeon player for it.
        /// </summary>
        [SerializeField]
        [AssetList(Path = "/Data/Players")]
        Player player;

        /// <summary>
        /// Unlike the barrier wall's data, this is a serialized field that is only shown disabled
        /// in the inspector. ISaveable.Inject replaces it on load.
        /// </summary>
        [BoxGroup("Data"), HideLabel, DisableInEditorMode, DisableInPlayMode]
        public NodeFlayedOneSpawnData data = new NodeFlayedOneSpawnData();

        [HideInInspector]
        public Node Node { get; private set; }

        public Transform spawn;

        void INodeSetupable<FlayedOneSpawn>.Setup(FlayedOneSpawn entity) => data.Setup(entity);

        /// <summary>
        /// Only the Node is cached here. The INode members and IsSaveable need this to have run
        /// first.
        /// </summary>
        void IPreparable.Prepare()
        {
            Node = GetComponent<Node>();
        }

        private void OnDestroy() => ((INode)this).Despawn();

        void IInitializable.Initialize()
        {

            ((INode)this).RefreshSearch();

            data.Init(this);
        }

        NodePlayer INodePlayer.GetNodePlayer() => DungeonManager.GetPlayer(player);
        Player INodePlayer.GetPlayer() => player;

        Node INode.Get() => Node;

        object INode.Data { get { return data; } set { data = value as NodeFlayedOneSpawnData; } }

        Transform INode.GetPivot() => Node.pivot;
        GridNode INode.GridNode { get { return Node.data.GetGridNode(); } set { Node.data.SetGridNode(value); } }
        IEnumerable<GridNode> INode.GetGridNodes() => Node.data.GetGridNodes();
        IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode) => Node.data.GetGridNodes(gridNode);
        Vector3 INode.Position { get { return Node.data.GetPosition(); } set { Node.data.SetPosition(value); } }
        int INode.GetSize() => Node.size;
        NodeRenderer3D INode.GetNodeRenderer() => Node.nodeRenderer;
        /// <summary>
        /// Registers in the interactive, awakable and saveable lists; Despawn below must remove the
        /// node from exactly these lists.
        /// </summary>
        void INode.RefreshSearch() { Search.INodeInteractives.Add(this); Search.INodeAwakables.Add(this); Search.INodeSaveables.Add(this); }
        void INode.Despawn() { Search.INodeInteractives.Remove(this); Search.INodeAwakables.Remove(this); Search.INodeSaveables.Remove(this); }
        Transform INode.GetPoint(string name) => Node.nodeRenderer.GetPoint(name);
        Vector3 INode.GetCenterPosition() => Node.Position + Node.GetCenterOffset();

        #region INODEIINTERACTIVE
        /// <summary>
        /// Inactive when switched off, when asleep, or when the execution cap is reached. A
        /// maxExecution of -1 means no cap. With maxExecution = 2, the node turns inactive once
        /// currentExecution reaches 2.
        /// </summary>
        bool INodeInteractive.IsActive()
        {
            if (data.interactiveIsDisable) return false;
            if (!((INodeAwakable)this).IsAwake()) return false;
            if (data.maxExecution > -1 && data.currentExecution >= data.maxExecution) return false;
            return true;
        }

        bool INodeInteractive.Disable { get { return data.interactiveIsDisable; } set { data.interactiveIsDisable = value; } }

        ITaskINodeInteractive INodeInteractive.GetTaskInitialize() => new TaskINodeInteractiveFlayedOneSpawnInitialize();
        /// <summary>
        /// No post-AScan launch, enable or disable tasks are provided.
        /// </summary>
        ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan() => null;

        ITaskINodeInteractive INodeInteractive.GetTaskExecute() => new TaskINodeInteractiveFlayedOneSpawnExecute();

        ITaskINodeInteractive INodeInteractive.GetTaskEnable() => null;
        ITaskINodeInteractive INodeInteractive.GetTaskDisable() => null;

        Func<INodeInteractive, bool> INodeInteractive.CanExecute() => TaskINodeInteractiveFlayedOneSpawnExecute.CanExecute;
        bool INodeInteractive.CanDisable() => false;

        public bool AutoExecuteWhenEnterRoom() => data.autoExecuteWhenEnterRoom;
        public bool HasAutoExecuteWhenEnterRoom { get => data.hasAutoExecuteWhenEnterRoom; set => data.hasAutoExecuteWhenEnterRoom = value; }

        /// <summary>
        /// The auto-execution triggers all come from data: the awake-gauge flag, the every-X-turns
        /// interval and the list of full turns, each copied from the entity in Setup.
        /// </summary>
        bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased() => data.isAutoExecuteWhenAwakeGaugeIncreased;
        bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased { get => data.hasAutoExecuteWhenAwakeGaugeIncreased; set => data.hasAutoExecuteWhenAwakeGaugeIncreased = value; }

        int INodeInteractive.NbFullTurnSinceAwake { get => data.currentNbFullTurnUntilAwake; set => data.currentNbFullTurnUntilAwake = value; }

        int INodeInteractive.GetAutoExecuteEveryXTurn() => data.autoExecuteEveryXTurn;

        IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns()
        {
            return data.autoExecuteAtFullTurns;
        }
        int INodeInteractive.GetMaxExecution() => data.maxExecution;
        int INodeInteractive.GetCurrentExecution() => data.currentExecution;
        void INodeInteractive.IncreaseCurrentExecution() => data.currentExecution++;

        float? INodeInteractive.GetCameraRotation() => null;
        /// <summary>
        /// Unlike the barrier wall, this node answers true to CenterOnNodeWhenExecuted and
        /// NeedEnableOnFirstExecution.
        /// </summary>
        bool INodeInteractive.CenterOnNodeWhenExecuted() => true;
        bool INodeInteractive.CanBeTriggeredSimultaneously() => true;

        bool INodeInteractive.NeedEnableOnFirstExecution() => true;
        #endregion

        #region INODEAWAKABLE        
        AWAKE_LEVEL INodeAwakable.GetAwakeLevel() => data.awakeLevel;
        bool INodeAwakable.IsAwake() => data.isAwake;
        void INodeAwakable.SetAwake(bool value) => data.isAwake = value;

        ITaskINodeAwakable INodeAwakable.GetTaskActivate() => null;
        ITaskINodeAwakable INodeAwakable.GetTaskDeactivate() => null;
        #endregion

        #region INODESAVEABLE
        IEntity INodeSaveable.GetEntity() => null;
        ITaskSaveData INodeSaveable.GetSaveTask() => null;
        ITaskInjectData INodeSaveable.GetInjectTask() => null;
        /// <summary>
        /// Loads in the regular load pass, not post-AScan like the barrier wall.
        /// </summary>
        ITaskLoadData INodeSaveable.GetLoadTask() => new TaskLoadDataNodeFlayedOneSpawn(this);
        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan() => null;

        /// <summary>
        /// The yield order defines Inject's indexes: 0 is this node's data and 1 is the Node's
        /// data.
        /// </summary>
        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            yield return data;
            yield return Node.data;
        }
        /// <summary>
        /// The new object's Inject runs before the swap. For NodeFlayedOneSpawnData it only checks
        /// the types and copies nothing, so the loaded values simply replace the current ones.
        /// Indexes other than 0 and 1 are ignored.
        /// </summary>
        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                data.Inject(this.data, data);
                this.data = data as NodeFlayedOneSpawnData;
            }
            if (index == 1)
            {
                data.Inject(Node.data, data);
                Node.data = data as NodeData;
            }
        }
        /// <summary>
        /// False until Prepare has cached the Node.
        /// </summary>
        bool ISaveable.IsSaveable() => Node != null;
        #endregion
    }
}
