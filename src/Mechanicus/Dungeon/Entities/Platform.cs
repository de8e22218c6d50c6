/*
 * Base component shared by platform types that sit on the dungeon grid and carry other nodes.
 * Preparation first detaches the bounds cubes and stores the offset of their centroid and their
 * grid coordinates in the data object. It then registers the platform in four Search registries,
 * adds a Node component, and only then runs the subclass Prepare hook. OnDestroy removes those
 * registrations before calling Destroy. Most interface members either forward to the abstract
 * hooks each platform type implements or read the data object, and many return fixed values.
 * Saving exposes the single data object, and injection replaces it after carrying over
 * runtime-only fields.
 */
namespace Mechanicus.Dungeon.Entities
{
    using ZenveVik.Engine3D;
    using ZenveVik.Interfaces.Triggers;
    using ZenveVik.PathFinding;
    using ZenveVik.Utils;
    using Mechanicus.Data.Entities;
    using Mechanicus.Dungeon.Blackbox.Tasks;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Data.Grid;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Saves;
    using Sirenix.OdinInspector;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using UnityEngine;
    using Task = Mechanicus.Dungeon.Task;

    [RequireComponent(typeof(UniqueId))]
    public abstract class Platform<DATA, DATA_MB> : MonoBehaviour, IPreparable, IInitializable, INodeContainer, IPlatform, INodeInteractive, INodeSaveable, INodePlayer, INode, ISaveable where DATA : PlatformData<DATA_MB>, new() where DATA_MB : PlatformDataMb
    {
        /// <summary> scaled 1x1x1 cube for the bounds of the platform </summary>
        [SerializeField, Required("The bounds container has to contain a list of scaled 1x1x1 cube to determine the size of the platform", InfoMessageType.Error)] public GameObject boundsContainer;
        [HideInInspector] public Node Node { get; private set; }
        [Required(InfoMessageType.Error)] public Transform nodeContainer;

        protected abstract void Prepare();
        protected abstract void Destroy();
        protected abstract Task OnBattleInitialized();
        protected abstract Task Initialize();

        protected abstract bool CanBeActivated();
        protected abstract int GetAutoExecuteEveryXTurn();
        protected abstract ITaskINodeInteractive Activate();
        protected abstract ITaskInjectData GetInjectTask();
        protected abstract ITaskLoadData GetLoadTask();
        protected abstract bool CanBeTriggerSimultaneously();
        protected abstract bool CenterOnNodeWhenExecuted();
        
        [BoxGroup("Data"), HideLabel, DisableInEditorMode]
        public DATA data = new DATA();

        private void RefreshGridNodeCoordinates()
        {
            // Recomputed from boundsContainer. Prepare calls this after the bounds container has
            // been detached.
            data.gridNodeCoordinates = GridManager.GetGridNodeCoordinates(boundsContainer);
        }
        
        void IPreparable.Prepare()
        {
            // Reparenting to the platform's parent means the bounds cubes no longer follow the
            // platform's own transform when it moves.
            boundsContainer.transform.SetParent(transform.parent);
            List<Vector3> allCoordinates = new List<Vector3>();
            foreach (var meshRenderer in boundsContainer.GetComponentsInChildren<MeshRenderer>())
            {
                allCoordinates.Add(meshRenderer.bounds.center);
            }
            // Stored as an offset from the platform position rather than as a world point.
            data.relativeBoundsCentroidPosition = allCoordinates.FindCentroid() - transform.position;
            data.Position = transform.position;

            RefreshGridNodeCoordinates();
            // OnDestroy removes every registry entry added here.
            Search.IPlatforms.Add(this);
            Search.INodeContainers.Add(this);
            Search.INodeSaveables.Add(this);
            Search.INodeInteractives.Add(this);

            // Node is created here, so members that read Node or Node.data depend on Prepare
            // having run first. The GameObject must already have a NodeRenderer3D.
            Node = gameObject.AddComponent<Node>();
            GetComponent<NodeRenderer3D>().DoNotCachePoint();

            ((INode)Node).RefreshSearch();

            // The subclass hook runs last, after registration and Node creation.
            Prepare();
        }
        private void OnDestroy()
        {
            Search.IPlatforms.Remove(this);
            Search.INodeContainers.Remove(this);
            Search.INodeSaveables.Remove(this);
            Search.INodeInteractives.Remove(this);

            Destroy();
        }

        protected virtual void Update()
        {
        }

        /// <summary>
        /// The platform's own INode.RefreshSearch is empty, so this method in effect only calls
        /// data.Init, whose base version is also empty.
        /// </summary>
        void IInitializable.Initialize()
        {
            ((INode)this).RefreshSearch();
            data.Init();
        }

        NodePlayer INodePlayer.GetNodePlayer() => DungeonManager.GetNecron();
        Player INodePlayer.GetPlayer() => DungeonManager.GetNecron().GetPlayer();

        Node INode.Get() => Node;
        object INode.Data { get => data; set => data = value as DATA; }
        Transform INode.GetPivot() => transform;
        GridNode INode.GridNode { get => Node.data.GetGridNode(); set => Node.data.SetGridNode(value); }
        IEnumerable<GridNode> INode.GetGridNodes() => Node.data.GetGridNodes();
        IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode) => Node.data.GetGridNodes(gridNode);
        /// <summary>
        /// Reads the live transform, and assignments are discarded.
        /// </summary>
        Vector3 INode.Position { get => transform.position; set { } }
        int INode.GetSize() => 1;
        NodeRenderer3D INode.GetNodeRenderer() => Node.nodeRenderer;
        void INode.RefreshSearch()
        {
        }
        void INode.Despawn()
        {
        }
        Transform INode.GetPoint(string name) => Node.nodeRenderer.GetPoint(name);
        Vector3 INode.GetCenterPosition() => transform.position;

        IEnumerable<Node> INodeContainer.GetNodes() => data.GetNodes();
        Transform INodeContainer.GetContainer() => nodeContainer;
        void INodeContainer.Add(Node node) => data.Add(node);
        void INodeContainer.Remove(Node node) => data.Remove(node);

        /// <summary>
        /// Adapter for the CanExecute delegate. The interactive argument is ignored, and the answer
        /// comes from the subclass hook.
        /// </summary>
        private bool CanBeActivated(INodeInteractive nodeInteractive) => CanBeActivated();
        Task IPlatform.OnBattleInitialized() => OnBattleInitialized();
        Task IPlatform.Initialize() => Initialize();
        bool IPlatform.CanBeActivated() => CanBeActivated();
        ITask IPlatform.Activate() => Activate();
        GameObject IPlatform.GetGameObject() => gameObject;
        List<Vector3> IPlatform.GetCoordinates() => data.gridNodeCoordinates;
        List<GridNode> IPlatform.GetGridNodes() => data.gridNodes;
        Vector3 IPlatform.GetPosition() => data.Position;

        bool INodeInteractive.IsActive() => true;
        bool INodeInteractive.Disable { get => false; set { } }
        ITaskINodeInteractive INodeInteractive.GetTaskInitialize() => null;
        ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan() => null;
        /// <summary>
        /// Executing the interactive runs the same task as IPlatform.Activate.
        /// </summary>
        ITaskINodeInteractive INodeInteractive.GetTaskExecute() => Activate();
        ITaskINodeInteractive INodeInteractive.GetTaskEnable() => null;
        ITaskINodeInteractive INodeInteractive.GetTaskDisable() => null;
        Func<INodeInteractive, bool> INodeInteractive.CanExecute() => CanBeActivated;
        bool INodeInteractive.CanDisable() => false;
        public bool AutoExecuteWhenEnterRoom() => data.autoExecuteWhenEnterRoom;
        public bool HasAutoExecuteWhenEnterRoom { get => false; set { } }
        bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased() => false;
        bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased { get => false; set { } }
        int INodeInteractive.NbFullTurnSinceAwake { get => 0; set { } }
        int INodeInteractive.GetAutoExecuteEveryXTurn() => GetAutoExecuteEveryXTurn();
        /// <summary>
        /// The turn numbers come from the data object, which Setup copied from the DATA_MB.
        /// </summary>
        IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns() => this.data.autoExecuteAtFullTurns;
        /// <summary>
        /// The execution count is fixed: the maximum is 1, the current count is always reported as
        /// 0, and increments are discarded.
        /// </summary>
        int INodeInteractive.GetMaxExecution() { return 1; }
        int INodeInteractive.GetCurrentExecution() { return 0; }
        void INodeInteractive.IncreaseCurrentExecution() { }
        float? INodeInteractive.GetCameraRotation() => null;
        bool INodeInteractive.CenterOnNodeWhenExecuted() => CenterOnNodeWhenExecuted();
        bool INodeInteractive.CanBeTriggeredSimultaneously() => CanBeTriggerSimultaneously();
        bool INodeInteractive.NeedEnableOnFirstExecution() => true;

        IEntity INodeSaveable.GetEntity() => null;
        ITaskSaveData INodeSaveable.GetSaveTask() => null;
        ITaskInjectData INodeSaveable.GetInjectTask() => GetInjectTask();
        ITaskLoadData INodeSaveable.GetLoadTask() => GetLoadTask();
        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan() => null;

        /// <summary>
        /// Yields exactly one saved object at index 0, which is why Inject handles only that index.
        /// </summary>
        IEnumerable<ISavedInjectable> ISaveable.GetData() { yield return data; }
        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // Called on the incoming object with the current data as the old one. Runtime-only
                // fields such as gridNodes therefore move onto the loaded instance before it
                // replaces this.data.
                data.Inject(this.data, data);
                this.data = data as DATA;
            }
        }

        bool ISaveable.IsSaveable() { return true; }
    }
}
