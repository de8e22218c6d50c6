/*
 * Base component for a grid piece owned by a Player asset in the dungeon. It holds a per-instance
 * DATA object and answers a long list of node interfaces by reading or writing that data, the
 * sibling Node component or child components. Awake creates fresh data and finds the Node.
 * IPreparable.Prepare then collects the child model, Seeker, traversal provider and servoskull
 * points. IInitializable.Initialize registers the node in four search lists, which INode.Despawn
 * later removes it from. Saving exposes the DATA object and the Node's data as indexes 0 and 1,
 * and ISaveable.Inject swaps loaded objects in at the same indexes.
 */
using System.Collections.Generic;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using GridNode = ZenveVik.PathFinding.GridNode;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Saves;
using Pathfinding;
using UnityEngine;
using Sirenix.OdinInspector;
using System;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Node is required on the same GameObject because Awake and Prepare fetch it with GetComponent
    /// and most INode members read it. DATA refers back to all four type parameters, so a concrete
    /// subclass fixes the data class, entity class, base data and node component together, as
    /// NodeNecronWarriorData does with NodeNecronWarrior.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public abstract class NodeControllable<DATA, ENTITY_CONTROLLABLE, ENTITY_BASE_DATA, NODE_CONTROLLABLE> : SerializedMonoBehaviour,
        INodeSetupable<ENTITY_CONTROLLABLE>, IPreparable, IInitializable, INodeControllable, INodeServoskullFollowable, INodeSkillable, INodeMovable, IEquipable, INodeNoospherable, INodeSaveable, INodeAttributable, INodePlayer
        where DATA : NodeControllableData<ENTITY_BASE_DATA, NODE_CONTROLLABLE, ENTITY_CONTROLLABLE, DATA>, new()
        where ENTITY_CONTROLLABLE : EntityControllable<ENTITY_BASE_DATA, NODE_CONTROLLABLE>
        where ENTITY_BASE_DATA : EntityControllableDataBase
        where NODE_CONTROLLABLE : Component, INodeControllable
    {
        /// <summary>
        /// The grid this node moves on, returned unchanged by INodeMovable.GetGrid.
        /// </summary>
        [SerializeField] private Data.Grid.GridManager.GRID grid;
        /// <summary>
        /// The Player asset owning this node; INodePlayer.GetNodePlayer resolves it to the
        /// dungeon's NodePlayer.
        /// </summary>
        [SerializeField, AssetList(Path = "/Data/Players")] private Player player = null;

        [HideInInspector] public Node Node { get; private set; }
        [HideInInspector] public Seeker seeker;
        [HideInInspector] public NodeTraversalProvider traversalProvider;
        [HideInInspector] public NodeRenderer3DModel Model { get; private set; }
        /// <summary>
        /// Marked NonSerialized, so Unity does not store it with the component. Awake replaces it,
        /// and ISaveable.Inject and the INode.Data setter may replace it later. Its fields keep
        /// default values until INodeSetupable.Setup fills them.
        /// </summary>
        [ShowInInspector, BoxGroup("Data"), HideLabel, System.NonSerialized] public DATA data = new DATA();
        /// <summary>
        /// Found among the children in IPreparable.Prepare; the servoskull members dereference it,
        /// so they need Prepare to have run first.
        /// </summary>
        private NodeServoskullPoints servoskullPoints;
        /// <summary>
        /// Set to this in Awake and handed out by GetINode.
        /// </summary>
        protected INode iNode;

        public Player Player
        {
            get { return player; }
        }

        private void Awake()
        {
            // Replaces the object from the field initializer, so each component starts with
            // default values before Setup fills them.
            data = new DATA();
            this.iNode = this;
            this.Node = GetComponent<Node>();
        }

        protected abstract void Prepare();

        protected abstract void Initialize();

        /// <summary>
        /// Adds this node to the four lists used to find controllables, skillables, saveables and
        /// noospherables; INode.Despawn removes it from the same four lists.
        /// </summary>
        public virtual void RefreshSearch()
        {
            INodeControllables.Add(this);
            INodeSkillables.Add(this);
            INodeSaveables.Add(this);
            INodeNoospherables.Add(this);
        }

        /// <summary>
        /// Subclasses may return a specific transform; returning null makes
        /// INodeSkillable.GetDefaultSearchPoint fall back to this object's transform.
        /// </summary>
        protected virtual Transform GetDefaultSearchPoint()
        {
            return null;
        }

        /// <summary>
        /// Default turn entry is one TurnEntityControllable wrapping this node; overrides can yield
        /// several.
        /// </summary>
        protected virtual IEnumerable<Blackbox.TurnEntityControllable> GetTurnEntityControllables()
        {
            yield return new Blackbox.TurnEntityControllable(this);
        }

        public INode GetINode()
        {
            return this.iNode;
        }

        protected abstract bool CanUseTacticalPoint();

        #region INODECONTROLLABLE
        /// <summary>
        /// Copies the entity's base values into data. This has to happen before the data's
        /// Initialize, which adds modifiers to the attribute container that Setup creates.
        /// </summary>
        void INodeSetupable<ENTITY_CONTROLLABLE>.Setup(ENTITY_CONTROLLABLE entity)
        {
            this.data.Setup(entity);
        }

        /// <summary>
        /// Passing true also searches inactive children; the subclass Prepare runs last, after
        /// every reference is gathered.
        /// </summary>
        void IPreparable.Prepare()
        {
            this.Node = GetComponent<Node>();

            this.Model = GetComponentInChildren<NodeRenderer3DModel>(true);
            this.seeker = GetComponentInChildren<Seeker>(true);
            this.traversalProvider = GetComponentInChildren<NodeTraversalProvider>(true);
            // The traversal provider receives this node before the subclass Prepare runs.
            this.traversalProvider.Initialize(this);

            this.servoskullPoints = GetComponentInChildren<NodeServoskullPoints>(true);

            Prepare();
        }

        /// <summary>
        /// Destroying the object goes through INode.Despawn, so the node leaves the search lists
        /// and the subclass Despawn runs.
        /// </summary>
        protected virtual void OnDestroy()
        {
            ((INode)this).Despawn();
        }

        /// <summary>
        /// Order: join the search lists, attach hit points to the Node from this transform, then
        /// run the subclass Initialize.
        /// </summary>
        void IInitializable.Initialize()
        {
            RefreshSearch();
            NodeUtils.AddHitPoints(this.Node, this.transform);
            Initialize();
        }

        IEntity INodeControllable.GetEntity()
        {
            return this.data.entity;
        }

        void INodeControllable.SetEndedTurn(bool value)
        {
            data.hasEndedTurn = value;
        }

        void INodeControllable.SetAiActivated(bool value)
        {
            data.aiActivated = value;
        }

        void INodeControllable.SetActive(bool value)
        {
            data.isActive = value;
        }

        bool INodeControllable.IsActive()
        {
            return data.isActive;
        }

        bool INodeControllable.AiActivated()
        {
            return data.aiActivated;
        }

        bool INodeControllable.HasEndedTurn()
        {
            return data.hasEndedTurn;
        }

        /// <summary>
        /// One action counts toward both the turn tally returned by GetNbAction and the AI tally
        /// that INodeSkillable.CanDoAction compares with aiNbActionMax.
        /// </summary>
        void INodeControllable.DoAction()
        {
            data.nbActionThisTurn++;
            data.aiNbAction++;
        }

        /// <summary>
        /// Clears both counters together, so the AI limit starts over when the turn count does.
        /// </summary>
        void INodeControllable.ResetAction()
        {
            data.nbActionThisTurn = 0;
            data.aiNbAction = 0;
        }

        int INodeControllable.GetNbAction()
        {
            return data.nbActionThisTurn;
        }

        HashSet<GridNode> INodeControllable.GetMainNoosphereRange()
        {
            return data.mainNoosphereRange;
        }

        HashSet<GridNode> INodeControllable.GetWeakNoosphereRange()
        {
            return data.weakNoosphereRange;
        }

        /// <summary>
        /// The sets are stored by reference, so a caller that later changes them also changes what
        /// the two range getters return.
        /// </summary>
        void INodeControllable.SetNoosphereRange(HashSet<GridNode> mainNodes, HashSet<GridNode> weakNodes)
        {
            data.mainNoosphereRange = mainNodes;
            data.weakNoosphereRange = weakNodes;
        }

        AWAKE_LEVEL INodeControllable.GetAwakeLevel()
        {
            return this.data.awakeLevel;
        }

        Sprite INodeControllable.GetAvatarNormal()
        {
            return this.data.sprAvatar;
        }

        Sprite INodeControllable.GetAvatarDisable()
        {
            return this.data.sprAvatarDisabled;
        }

        Material INodeControllable.GetAvatarMaterial()
        {
            return this.data.matAvatar;
        }

        IEnumerable<Blackbox.TurnEntityControllable> INodeControllable.GetTurnEntityControllables()
        {
            return GetTurnEntityControllables();
        }

        System.Guid INodeControllable.GetEntityDataGuid()
        {
            return data.entityDataGuid;
        }
        #endregion

        #region INODEPLAYER
        NodePlayer INodePlayer.GetNodePlayer()
        {
            // Looks the Player asset up through DungeonManager on every call.
            return DungeonManager.GetPlayer(player);
        }

        Player INodePlayer.GetPlayer()
        {
            return this.Player;
        }
        #endregion

        #region IATTRIBUTABLE
        AttributeModifierContainer IAttributable.GetAttributes()
        {
            return this.data.attributes;
        }
        #endregion

        #region ISKILLABLE
        Data.Skills.SkillContainer ISkillable.GetSkills()
        {
            return this.data.skills;
        }

        EquipmentContainer INodeSkillable.GetEquipments()
        {
            return this.data.equipments;
        }

        /// <summary>
        /// Calls the virtual hook twice; a null result returns this node's own transform.
        /// </summary>
        Transform INodeSkillable.GetDefaultSearchPoint()
        {
            if (GetDefaultSearchPoint() != null)
                return GetDefaultSearchPoint();
            return this.transform;
        }

        /// <summary>
        /// Lazy: the renderer is asked for points named _SEARCH_ only when the caller enumerates.
        /// </summary>
        IEnumerable<Transform> INodeSkillable.GetSearchPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_SEARCH_"))
            {
                yield return point;
            }
        }

        /// <summary>
        /// An aiNbActionMax of -1 means no limit. Example: with a maximum of 2, after two DoAction
        /// calls aiNbAction is 2, 2 &gt;= 2, and this returns false until ResetAction.
        /// </summary>
        bool INodeSkillable.CanDoAction()
        {
            if (data.aiNbActionMax != -1 && data.aiNbAction >= data.aiNbActionMax)
                return false;

            return true;
        }

        bool INodeSkillable.CanUseTacticalPoint()
        {
            return CanUseTacticalPoint();
        }
        #endregion

        #region INODE
        /// <summary>
        /// Gets the node.
        /// </summary>
        Node INode.Get()
        {
            return this.Node;
        }

        /// <summary>
        /// The setter casts with as, so an object that is not a DATA leaves data null.
        /// </summary>
        object INode.Data
        {
            get
            {
                return this.data;
            }

            set
            {
                this.data = value as DATA;
            }
        }

        Transform INode.GetPivot()
        {
            return this.Node.pivot;
        }

        /// <summary>
        /// Grid position lives in the Node's data, so reads and writes here go straight to that
        /// object.
        /// </summary>
        GridNode INode.GridNode
        {
            get
            {
                return this.Node.data.GetGridNode();
            }

            set
            {
                this.Node.data.SetGridNode(value);
            }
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
            get
            {
                return this.Node.data.GetPosition();
            }

            set
            {
                this.Node.data.SetPosition(value);
            }
        }

        /// <summary>
        /// Delegates to the Node's own INode implementation of GetSize.
        /// </summary>
        int INode.GetSize()
        {
            return ((INode)this.Node).GetSize();
        }

        NodeRenderer3D INode.GetNodeRenderer()
        {
            return this.Node.nodeRenderer;
        }

        /// <summary>
        /// Mirrors RefreshSearch: the node leaves the four lists first, then the subclass Despawn
        /// runs.
        /// </summary>
        void INode.Despawn()
        {
            INodeControllables.Remove(this);
            INodeSkillables.Remove(this);
            INodeSaveables.Remove(this);
            INodeNoospherables.Remove(this);

            Despawn();
        }

        protected abstract void Despawn();

        Transform INode.GetPoint(string name)
        {
            return this.Node.nodeRenderer.GetPoint(name);
        }

        /// <summary>
        /// Example: a Node at (2,0,3) with a center offset of (0,1,0) gives (2,1,3).
        /// </summary>
        Vector3 INode.GetCenterPosition()
        {
            return this.Node.Position + this.Node.GetCenterOffset();
        }
        #endregion

        #region INODEMOVABLE
        GridManager.GRID INodeMovable.GetGrid()
        {
            return this.grid;
        }

        Seeker INodeMovable.GetSeeker()
        {
            return this.seeker;
        }

        Pathfinding.ITraversalProvider INodeMovable.GetTraversalProvider()
        {
            return this.traversalProvider;
        }
        #endregion

        #region IEQUIPABLE
        IEnumerable<Data.Equipments.IEquipment> IEquipable.GetEquipedEquipments()
        {
            return this.data.equipments.Gets();
        }

        IEnumerable<Data.Skills.ISkill> IEquipable.GetEquipedSkills()
        {
            return this.data.skills.GetEnabledSkills();
        }
        #endregion

        #region INODENOOSPHERABLE
        /// <summary>
        /// Setting true also latches hasBeenInMainNoosphere to true. Setting false clears only the
        /// current flag, so once true the history flag stays true until the HasBeenInMainNoosphere
        /// setter resets it.
        /// </summary>
        bool INodeNoospherable.InMainNoosphereRange
        {
            get
            {
                return data.inMainNoosphereRange;
            }

            set
            {
                data.inMainNoosphereRange = value;

                if (!data.hasBeenInMainNoosphere)
                    data.hasBeenInMainNoosphere = value;
            }
        }

        /// <summary>
        /// Same latch as the main range, applied to hasBeenInWeakNoosphere.
        /// </summary>
        bool INodeNoospherable.InWeakNoosphereRange
        {
            get
            {
                return data.inWeakNoosphereRange;
            }

            set
            {
                data.inWeakNoosphereRange = value;

                if (!data.hasBeenInWeakNoosphere)
                    data.hasBeenInWeakNoosphere = value;
            }
        }

        bool INodeNoospherable.HasBeenInMainNoosphere
        {
            get
            {
                return data.hasBeenInMainNoosphere;
            }

            set
            {
                data.hasBeenInMainNoosphere = value;
            }
        }

        bool INodeNoospherable.HasBeenInWeakNoosphere
        {
            get
            {
                return data.hasBeenInWeakNoosphere;
            }

            set
            {
                data.hasBeenInWeakNoosphere = value;
            }
        }

        /// <summary>
        /// Reads the same isActive flag as INodeControllable.IsActive.
        /// </summary>
        bool INodeNoospherable.IsActive()
        {
            return ((INodeControllable)this).IsActive();
        }
        #endregion

        #region INODESERVOSKULLFOLLOWABLE
        Transform INodeServoskullFollowable.GetContainer()
        {
            return this.servoskullPoints.transform;
        }

        Vector3 INodeServoskullFollowable.GetOffset(int index)
        {
            return this.servoskullPoints.GetOffset(index);
        }

        Transform INodeServoskullFollowable.GetLookAtTarget(int index)
        {
            return this.servoskullPoints.GetLookAtDirection(index);
        }
        #endregion

        #region INODESAVEABLE
        IEntity INodeSaveable.GetEntity()
        {
            return this.data.entity;
        }

        /// <summary>
        /// These task getters return null unless a subclass overrides the protected hook behind
        /// each.
        /// </summary>
        ITaskSaveData INodeSaveable.GetSaveTask()
        {
            return GetSaveTask();
        }

        protected virtual ITaskSaveData GetSaveTask()
        {
            return null;
        }

        ITaskInjectData INodeSaveable.GetInjectTask()
        {
            return GetInjectTask();
        }

        protected virtual ITaskInjectData GetInjectTask()
        {
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTask()
        {
            return GetLoadTask();
        }

        protected virtual ITaskLoadData GetLoadTask()
        {
            return null;
        }

        /// <summary>
        /// Always returns null; there is no overridable hook for this one.
        /// </summary>
        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

        /// <summary>
        /// Order matters: index 0 is the DATA object and index 1 is the Node's data, matching the
        /// indexes ISaveable.Inject switches on.
        /// </summary>
        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            yield return this.data;
            yield return this.Node.data;
        }

        /// <summary>
        /// The loaded object's own Inject gets the current object as old and itself as new, so it
        /// copies runtime references onto itself before it replaces the live field.
        /// </summary>
        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                data.Inject(this.data, data);
                this.data = data as DATA;
            }

            if (index == 1)
            {
                data.Inject(this.Node.data, data);
                this.Node.data = data as NodeData;
            }
        }

        /// <summary>
        /// Unity's null comparison makes this false once the Node component has been destroyed.
        /// </summary>
        bool ISaveable.IsSaveable()
        {
            return this.Node != null;
        }
        #endregion
    }
}
