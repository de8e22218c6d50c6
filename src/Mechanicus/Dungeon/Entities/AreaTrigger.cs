/*
 * Generic base for scene-placed area triggers. It backs IAreaTrigger and INodeAwakable with a
 * serializable DATA record and leaves what a trigger does to subclasses. Prepare caches the Node
 * component and registers the trigger in the Search lists, and OnDestroy unregisters it.
 * Initialize then runs data.Init before the subclass Initialize. The IAreaTrigger active flag and
 * the INodeAwakable awake state read and write the same data.isActive. Saving exposes two records
 * in a fixed order, and Inject restores them by that index, while every INodeSaveable task getter
 * returns null.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using ZenveVik.PathFinding;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    [RequireComponent(typeof(UniqueId))]
    public abstract class AreaTrigger<DATA, DATA_MB> : SerializedMonoBehaviour, IPreparable, IInitializable, IAreaTrigger,
        INodeAwakable, INodeSaveable
        where DATA : AreaTriggerData<DATA_MB>, new()
        where DATA_MB : AreaTriggerDataMb
    {
        #region Properties

        /// <summary>
        /// Replaced in full by Inject when a save is loaded, so code should not keep a reference to
        /// an earlier instance.
        /// </summary>
        [DisableInEditorMode]
        public DATA data = new DATA();

        #endregion

        #region IPreparable

        private Node node;
        protected abstract void Initialize();
        protected abstract bool HasSomethingToTrigger();
        protected abstract ITaskIAreaTrigger Trigger();

        protected abstract ITaskINodeAwakable AwakableActivate();

        protected abstract ITaskINodeAwakable AwakableDeactivate();

        protected abstract bool ActiveNecronActivityUI();

        /// <summary>
        /// The Node must be cached here before Position, GetData or Inject are used; IsSaveable
        /// reports false until this has run.
        /// </summary>
        void IPreparable.Prepare()
        {
            node = GetComponent<Node>();
            Search.IAreaTriggers.Add(this);
            Search.INodeSaveables.Add(this);
        }

        void OnDestroy()
        {
            Search.IAreaTriggers.Remove(this);
            Search.INodeSaveables.Remove(this);
        }

        #endregion

        #region Methodes

        void IInitializable.Initialize()
        {
            // Data is set up first, so a subclass Initialize already sees initialized data.
            data.Init();
            Initialize();
        }

        /// <summary>
        /// Default behaviour is to fire once and to fire for a unit already standing in the area;
        /// subclasses override either of these.
        /// </summary>
        protected virtual bool TriggerOnlyOnce()
        {
            return true;
        }

        protected virtual bool TriggeredWhenAldreadyOnArea()
        {
            return true;
        }

        #endregion

        #region IAreaTrigger

        IEnumerable<Player> IAreaTrigger.GetPlayerTriggerables()
        {
            return data.playerTriggerables;
        }

        bool IAreaTrigger.IsTriggered
        {
            get => data.isTriggered;
            set => data.isTriggered = value;
        }

        bool IAreaTrigger.IsActive
        {
            get => data.isActive;
            set => data.isActive = value;
        }

        bool IAreaTrigger.HasSomethingToTrigger()
        {
            return HasSomethingToTrigger();
        }

        bool IAreaTrigger.TriggerOnlyOnce()
        {
            return TriggerOnlyOnce();
        }

        bool IAreaTrigger.TriggeredWhenAldreadyOnArea()
        {
            return TriggeredWhenAldreadyOnArea();
        }

        AWAKE_LEVEL IAreaTrigger.GetAwakeLevel()
        {
            return data.awakeLevel;
        }

        ITaskIAreaTrigger IAreaTrigger.Trigger()
        {
            return Trigger();
        }

        GameObject IAreaTrigger.GetGameObject()
        {
            return gameObject;
        }

        List<Vector3> IAreaTrigger.GetCoordinates()
        {
            return data.gridNodeCoordinates;
        }

        List<GridNode> IAreaTrigger.GetGridNodes()
        {
            return data.gridNodes;
        }

        Vector3 IAreaTrigger.Position
        {
            // Reads through the node's data, which is separate from BasePosition, the transform
            // position captured in Setup.
            get => node.data.GetPosition();
            set => node.data.SetPosition(value);
        }

        Vector3 IAreaTrigger.BasePosition => data.basePosition;

        AreaTriggerInfo IAreaTrigger.GetInfo()
        {
            return data.info;
        }

        bool IAreaTrigger.IsShown()
        {
            return data.isShown;
        }

        bool IAreaTrigger.StopMove()
        {
            // Inverted flag: movement stops unless the authored data sets doNotStopMove.
            return !data.doNotStopMove;
        }

        bool IAreaTrigger.ActiveNecronActivityUI()
        {
            return ActiveNecronActivityUI();
        }

        #endregion

        #region INodeAwakable

        AWAKE_LEVEL INodeAwakable.GetAwakeLevel()
        {
            return data.awakeLevel;
        }

        bool INodeAwakable.IsAwake()
        {
            return data.isActive;
        }

        void INodeAwakable.SetAwake(bool value)
        {
            // Writes the same flag that IAreaTrigger.IsActive exposes, so awakening also activates
            // the trigger.
            data.isActive = value;
        }

        ITaskINodeAwakable INodeAwakable.GetTaskActivate()
        {
            return AwakableActivate();
        }

        ITaskINodeAwakable INodeAwakable.GetTaskDeactivate()
        {
            return AwakableDeactivate();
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
            // The order is part of the save contract: index 0 is the trigger data and index 1 is
            // the node data, which Inject relies on.
            yield return data;
            yield return node.data;
        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // The loaded record receives the current one as oldObj so it can take over
                // runtime-only state, then becomes the live record.
                data.Inject(this.data, data);
                this.data = data as DATA;
            }

            if (index == 1)
            {
                data.Inject(node.data, data);
                node.data = data as NodeData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            // Becomes true only once Prepare has cached the Node.
            return node != null;
        }

        #endregion
    }

    /// <summary>
    /// Saved state of a trigger. Fields marked NonSerialized exist only at runtime and are carried
    /// over from the old record on inject.
    /// </summary>
    public abstract class AreaTriggerData<DATA_MB> : ISavedInjectable where DATA_MB : AreaTriggerDataMb
    {
        [System.NonSerialized] public AreaTriggerInfo info;

        public List<Player> playerTriggerables;
        public bool isShown;
        public AWAKE_LEVEL awakeLevel;
        public bool isTriggered;
        public bool isActive;
        public List<Vector3> gridNodeCoordinates;
        [System.NonSerialized] [ShowInInspector] public List<GridNode> gridNodes;
        public Vector3 basePosition;
        public bool doNotStopMove;

        /// <summary>
        /// Copies authored values from the scene component; gridNodes starts empty while the
        /// coordinate and player lists are shared by reference with that component.
        /// </summary>
        public virtual void Setup(DATA_MB data)
        {
            info = new AreaTriggerInfo();
            gridNodes = new List<GridNode>();
            gridNodeCoordinates = data.gridNodeCoordinates;
            playerTriggerables = data.playerTriggerables;
            awakeLevel = data.awakeLevel;
            isShown = data.isShown;
            basePosition = data.transform.position;
            doNotStopMove = data.doNotStopMove;
        }

        public virtual void Init()
        {
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            AreaTriggerData<DATA_MB> oldData = oldObj as AreaTriggerData<DATA_MB>;

            if (oldData == null)
            {
                return;
            }

            AreaTriggerData<DATA_MB> newData = newObj as AreaTriggerData<DATA_MB>;

            if (newData == null)
            {
                return;
            }

            // Both casts must succeed or nothing is copied; grid nodes and info are not
            // serialized, so they are moved from the live record before the subclass Inject runs.
            newData.gridNodes = oldData.gridNodes;
            newData.info = oldData.info;

            Inject(oldData, newData);
        }

        protected abstract void Inject(AreaTriggerData<DATA_MB> oldObj, AreaTriggerData<DATA_MB> newObj);
    }
}
