/*
 * Drives a barrier wall on a dungeon grid node. It switches the laser, the blocking obstacle and
 * both fences on or off, and connects the wall to the interaction, awakening and save systems
 * through the node interfaces. Prepare caches the sibling Node and the child model and leaves the
 * wall visually off. Initialize then registers the wall in the Search lists and gives the data
 * object its owner, and OnDestroy unregisters it. Runtime state lives in the NodeBarrierWallData
 * instance, which the interface members read and write and which loading replaces.
 */
using Sirenix.Serialization;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using DG.Tweening;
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
    public sealed class NodeBarrierWall :
        SerializedMonoBehaviour,
        INodeSetupable<BarrierWall>,
        IPreparable,
        IInitializable,
        INodeInteractive,
        INodeAwakable,
        INodeSaveable,
        INodePlayer
    {
        /// <summary>
        /// Owning player; GetNodePlayer resolves it to the live dungeon player through
        /// DungeonManager.
        /// </summary>
        [SerializeField]
        [AssetList(Path = "/Data/Players")]
        Player player;

        /// <summary>
        /// Switched together with the laser; each fence must be initialized before Enable or
        /// Disable reaches it, because its material is only fetched there.
        /// </summary>
        public NodeBarrierWallFence leftFence;
        public NodeBarrierWallFence rightFence;
        /// <summary>
        /// Its local X scale is the laser's visible length, tweened between 0 and 1.
        /// </summary>
        public GameObject containerLaser;
        public Transform wallObstacle;
        public Transform objectCollider;

        /// <summary>
        /// Not serialized by Unity and only shown read-only in the inspector; ISaveable.Inject
        /// replaces it when a save is loaded.
        /// </summary>
        [NonSerialized, ShowInInspector, BoxGroup("Data"), HideLabel, ReadOnly]
        public NodeBarrierWallData data = new NodeBarrierWallData();

        [HideInInspector]
        public Node Node { get; private set; }

        [HideInInspector]
        public NodeRenderer3DModel Model { get; private set; }

        public Player Player => player;

        /// <summary>
        /// Killing the running tween first stops a quick Enable after Disable from fighting an
        /// unfinished shrink. The laser then grows over 0.3 s, while the obstacle, the fences and
        /// the start sound switch on at once.
        /// </summary>
        public void Enable()
        {
            containerLaser.transform.DOKill();
            containerLaser.transform.DOScaleX(1, .3f).SetEase(Ease.InSine);

            wallObstacle.gameObject.SetActive(true);

            leftFence.Enable();
            rightFence.Enable();

            gameObject.SafePlayOneShotAttached("event:/SFX/BARRIER/M_BARRIER_START");
        }

        /// <summary>
        /// Mirrors Enable. Grid walkability is not touched here; that is left to
        /// NodeBarrierWallData.SetWalkable.
        /// </summary>
        public void Disable()
        {
            containerLaser.transform.DOKill();
            containerLaser.transform.DOScaleX(0, .3f).SetEase(Ease.InSine);

            wallObstacle.gameObject.SetActive(false);

            leftFence.Disable();
            rightFence.Disable();

            gameObject.SafePlayOneShotAttached("event:/SFX/BARRIER/M_BARRIER_STOP");
        }

        void INodeSetupable<BarrierWall>.Setup(BarrierWall entity) => data.Setup(entity);

        /// <summary>
        /// Node and Model are only cached here, so this must run before anything reads them. The
        /// laser starts collapsed and the obstacle hidden.
        /// </summary>
        void IPreparable.Prepare()
        {
            Node = GetComponent<Node>();
            Model = GetComponentInChildren<NodeRenderer3DModel>();

            containerLaser.transform.localScale = new Vector3(0, 1, 1);
            wallObstacle.gameObject.SetActive(false);
        }

        private void OnDestroy() => ((INode)this).Despawn();

        /// <summary>
        /// Init gives data its owner, which GetUnwalkableNodes needs to read the wall's grid node
        /// and rotation.
        /// </summary>
        void IInitializable.Initialize()
        {
            ((INode)this).RefreshSearch();

            data.Init(this);
        }

        NodePlayer INodePlayer.GetNodePlayer() => DungeonManager.GetPlayer(player);
        Player INodePlayer.GetPlayer() => Player;

        Node INode.Get() => Node;

        object INode.Data { get { return data; } set { data = value as NodeBarrierWallData; } }

        Transform INode.GetPivot() => Node.pivot;
        GridNode INode.GridNode { get { return Node.data.GetGridNode(); } set { Node.data.SetGridNode(value); } }
        IEnumerable<GridNode> INode.GetGridNodes() => Node.data.GetGridNodes();
        IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode) => Node.data.GetGridNodes(gridNode);
        Vector3 INode.Position { get { return Node.data.GetPosition(); } set { Node.data.SetPosition(value); } }
        int INode.GetSize() => Node.size;
        NodeRenderer3D INode.GetNodeRenderer() => Node.nodeRenderer;
        /// <summary>
        /// Despawn must remove the wall from the same four lists that RefreshSearch adds it to, or
        /// a destroyed wall stays findable.
        /// </summary>
        void INode.RefreshSearch() { Search.INodeInteractives.Add(this); Search.INodeAwakables.Add(this); Search.NodeBarrierWalls.Add(this); Search.INodeSaveables.Add(this); }
        void INode.Despawn() { Search.INodeInteractives.Remove(this); Search.INodeAwakables.Remove(this); Search.NodeBarrierWalls.Remove(this); Search.INodeSaveables.Remove(this); }
        Transform INode.GetPoint(string name) => Node.nodeRenderer.GetPoint(name);
        Vector3 INode.GetCenterPosition() => Node.Position + Node.GetCenterOffset();

        #region INODEIINTERACTIVE
        /// <summary>
        /// Active only while not switched off and while awake. There is no execution cap, since
        /// GetMaxExecution returns int.MaxValue.
        /// </summary>
        bool INodeInteractive.IsActive()
        {
            if (data.interactiveIsDisable) return false;
            if (!((INodeAwakable)this).IsAwake()) return false;
            return true;
        }

        bool INodeInteractive.Disable { get { return data.interactiveIsDisable; } set { data.interactiveIsDisable = value; } }

        ITaskINodeInteractive INodeInteractive.GetTaskInitialize() => new TaskINodeInteractiveBarrierWallInitialize();
        ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan() => new TaskINodeInteractiveBarrierWallInitialize();

        ITaskINodeInteractive INodeInteractive.GetTaskExecute() => new TaskINodeInteractiveBarrierWallExecute();

        ITaskINodeInteractive INodeInteractive.GetTaskEnable() => new TaskINodeInteractiveBarrierWallEnable();
        ITaskINodeInteractive INodeInteractive.GetTaskDisable() => new TaskINodeInteractiveBarrierWallDisable();

        Func<INodeInteractive, bool> INodeInteractive.CanExecute() => TaskINodeInteractiveBarrierWallExecute.CanExecute;
        bool INodeInteractive.CanDisable() => true;

        public bool AutoExecuteWhenEnterRoom() => data.autoExecute;
        public bool HasAutoExecuteWhenEnterRoom { get => data.hasAutoExecuteWhenEnterRoom; set => data.hasAutoExecuteWhenEnterRoom = value; }

        bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased() => false;
        bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased { get => data.hasAutoExecuteWhenAwakeGaugeIncreased; set => data.hasAutoExecuteWhenAwakeGaugeIncreased = value; }

        int INodeInteractive.NbFullTurnSinceAwake { get => data.currentNbFullTurnUntilAwake; set => data.currentNbFullTurnUntilAwake = value; }

        /// <summary>
        /// The -1 here and the empty turn list below give the wall no turn-based auto-execution.
        /// </summary>
        int INodeInteractive.GetAutoExecuteEveryXTurn() => -1;

        IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns()
        {
            yield break;
        }
        int INodeInteractive.GetMaxExecution() => int.MaxValue;
        int INodeInteractive.GetCurrentExecution() => data.currentExecution;
        void INodeInteractive.IncreaseCurrentExecution() => data.currentExecution++;

        float? INodeInteractive.GetCameraRotation() => null;
        bool INodeInteractive.CenterOnNodeWhenExecuted() => false;
        bool INodeInteractive.CanBeTriggeredSimultaneously() => true;

        bool INodeInteractive.NeedEnableOnFirstExecution() => false;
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
        ITaskLoadData INodeSaveable.GetLoadTask() => null;
        /// <summary>
        /// Only the post-AScan load task is provided; the other save hooks return null.
        /// </summary>
        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan() => new TaskLoadDataNodeBarrierWall(this);

        /// <summary>
        /// The yield order fixes the indexes that Inject expects: 0 is the barrier data and 1 is
        /// the Node's data.
        /// </summary>
        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            yield return data;
            yield return Node.data;
        }
        /// <summary>
        /// The incoming object's own Inject runs with the current object first, so runtime links
        /// such as the barrier data's owner carry over before the field is replaced. Any other
        /// index is ignored.
        /// </summary>
        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                data.Inject(this.data, data);
                this.data = data as NodeBarrierWallData;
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
