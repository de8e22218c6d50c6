/*
 * Makes a servoskull a dungeon node. It registers in search lists and exposes its skills,
 * equipment, attributes, movement and hacking through explicit interface members. It either trails
 * a followed node or parks on its own grid cell. Setup fills NodeServoskullData from the entity,
 * Prepare caches components, and Initialize registers the node and binds equipment and skills to
 * it. Each frame Update fires the OnUpdate subscribers with delta time and then runs Follow.
 * Saving yields the servoskull data and then the node data, and Inject swaps in loaded instances
 * by the same indices.
 */
using Pathfinding;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using FMOD.Studio;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.PathFinding;
using GridNode = ZenveVik.PathFinding.GridNode;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Grid;
using Sirenix.OdinInspector;
using Mechanicus.Dungeon.Config;
using System;
using Mechanicus.Saves;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Needs a Node on the same object; Prepare caches it into Node, and most members below read
    /// it.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public sealed class NodeServoskull : SerializedMonoBehaviour, INodeSetupable<Servoskull>, IPreparable, IInitializable, INodeHacker, INodeMovable, INodeSaveable, IFmodAttachable, INodeSkillable, INodeAttributable, INodePlayer, ISkillable, INode, IAttributable, ISaveable
    {
        [HideInInspector]
        public Node Node { get; private set; }
        [HideInInspector]
        public NodeRenderer3DModel Model { get; private set; }
        /// <summary>
        /// Grid used for movement, handed out by INodeMovable.GetGrid.
        /// </summary>
        [SerializeField] GridManager.GRID grid;
        [SerializeField, AssetList(Path = "/Data/Players")] Player player;
        [HideInInspector]
        public Seeker seeker;
        [HideInInspector]
        public NodeTraversalProvider traversalProvider;
        /// <summary>
        /// Follow moves the skull only while this flag is true and a followed node and its
        /// followable component are both set.
        /// </summary>
        [ShowInInspector] bool follow = false;

        [System.NonSerialized, ShowInInspector, BoxGroup("Data"), HideLabel]
        public NodeServoskullData data = new NodeServoskullData();
        public FmodEventInstance sfxMoveEvent;

        public Player Player => player;

        /// <summary>
        /// Set once the parked position has been computed, so parking runs once after following
        /// ends. It is cleared again on every frame spent following.
        /// </summary>
        private bool notFollowCalculated;
        /// <summary>
        /// Backing delegate for the IFmodAttachable.OnUpdate event; Update invokes it every frame
        /// with Time.deltaTime.
        /// </summary>
        System.Action<float> OnUpdate;
        void Update()
        {
            OnUpdate?.Invoke(Time.deltaTime);
            // Runs after the OnUpdate subscribers, so they see the position from before this
            // frame's movement.
            Follow();
        }

        public void StartFollow() => follow = true;
        public void StopFollow() => follow = false;
        public bool IsFollow() => follow;

        void Follow()
        {
            // The Follow setter assigns the followed node and the followable component together,
            // but both are checked here in case either is missing.
            if (follow && data.Follow != null && this.data.nodeServoskullFollowable != null)
            {
                notFollowCalculated = false;
                var pivot = this.Node.pivot.transform;
                // Velocity restarts at zero every frame instead of carrying over, so each frame is
                // a fresh 0.1 s SmoothDamp step toward the target.
                Vector3 vel = Vector3.zero;
                this.transform.position = Vector3.SmoothDamp(
                    this.transform.position,
                    this.data.nodeServoskullFollowable.GetContainer().position + this.data.nodeServoskullFollowable.GetOffset(this.data.indexFollowPoint),
                    ref vel,
                    0.1f);
                // When the followable belongs to the player returned by
                // DungeonManager.GetMechanicus, the skull copies the followed node's pivot
                // rotation. Otherwise it turns to face the followable's look-at target for its
                // point index.
                if (this.data.nodeServoskullFollowable.GetNodePlayer() == DungeonManager.GetMechanicus())
                {
                    // t = deltaTime * 6, so at 60 fps each frame closes about 10% of the remaining
                    // angle (1/60 * 6 = 0.1).
                    pivot.rotation = Quaternion.Slerp(pivot.rotation, this.data.Follow.pivot.rotation, Time.deltaTime * 6f);
                }
                else
                {
                    var rot = Quaternion.LookRotation(this.data.nodeServoskullFollowable.GetLookAtTarget(this.data.indexFollowPoint).position - this.transform.position);
                    pivot.rotation = Quaternion.Slerp(pivot.rotation, rot, Time.deltaTime * 6f);
                }
            }
            else if (this.data.Follow == null && this.data.nodeServoskullFollowable == null)
            {
                if (!notFollowCalculated)
                {
                    // With no grid node yet, the flag stays false, so placement is tried again
                    // next frame.
                    if (this.Node == null || this.Node.data.GetGridNode() == null) return;
                    int nb = 0;
                    // nb counts the servoskulls earlier in the search order that stand on this
                    // same grid node, which gives each skull on a cell its own offset slot. A
                    // skull that is third on its cell gets nb = 2.
                    foreach (var itServo in SearchNodeServoskullFactory.GetAll())
                    {
                        if (itServo == this) break;

                        if (itServo.Node.data.GetGridNode() == this.Node.data.GetGridNode()) nb++;
                    }
                    // The parked position is the cell position plus the battle-wide default
                    // servoskull offset for slot nb.
                    this.transform.position = this.Node.data.GetGridNode().Position + BattleManager.servoskullDefaultPoints.GetOffset(nb);
                    notFollowCalculated = true;
                }

                return;
            }
        }

        void INodeSetupable<Servoskull>.Setup(Servoskull entity)
        {
            data.Setup(entity);
        }

        void IPreparable.Prepare()
        {
            // Must run before any movement query, because GetSeeker and GetTraversalProvider
            // return these cached fields. The traversal provider is also searched among inactive
            // children.
            Node = this.GetComponent<Node>();
            Model = this.GetComponentInChildren<NodeRenderer3DModel>();
            seeker = GetComponentInChildren<Seeker>();
            traversalProvider = GetComponentInChildren<NodeTraversalProvider>(true);
            traversalProvider.Initialize(this);
            sfxMoveEvent = new FmodEventInstance("event:/SFX/Character/Servoskull_fight/M_sfx_Servoskull_Start_Deplacement_moteur", this);
        }

        void OnDestroy()
        {
            (this as INode).Despawn();
            sfxMoveEvent?.Stop(.5f);
        }

        void IInitializable.Initialize()
        {
            (this as INode).RefreshSearch();
            this.data.Init(this);
        }

        #region INodePlayer
        NodePlayer INodePlayer.GetNodePlayer()
        {
            // Resolves the runtime NodePlayer from the serialized player asset on each call.
            return DungeonManager.GetPlayer(player);
        }

        Player INodePlayer.GetPlayer()
        {
            return this.Player;
        }
        #endregion

        #region INode
        Node INode.Get()
        {
            return Node;
        }

        Transform INode.GetPivot()
        {
            return Node.pivot;
        }

        object INode.Data
        {
            get => data;
            // Any value that is not NodeServoskullData leaves data null.
            set => data = value as NodeServoskullData;
        }

        GridNode INode.GridNode
        {
            get
            {
                // While following, the skull reports the followed node's grid node, so grid
                // queries place it there. GetGridNodes below still reads the skull's own Node
                // data.
                if (this.data.Follow != null)
                {
                    return (this.data.Follow as INode).GridNode;
                }
                return (this.Node as INode).GridNode;
            }
            // The setter always writes the skull's own Node data, even while following.
            set => Node.data.SetGridNode(value);
        }
        IEnumerable<GridNode> INode.GetGridNodes()
        {
            return Node.data.GetGridNodes();
        }
        IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode)
        {
            return Node.data.GetGridNodes(gridNode);
        }
        Vector3 INode.Position
        {
            get
            {
                // While following, the position read is the followed node's, but writes still go
                // to the skull's own Node data.
                if (this.data.Follow != null)
                {
                    return this.data.Follow.Position;
                }
                return Node.Position;
            }
            set => Node.data.SetPosition(value);
        }

        int INode.GetSize()
        {
            return this.Node.size;
        }
        NodeRenderer3D INode.GetNodeRenderer()
        {
            return this.Node.nodeRenderer;
        }

        void INode.RefreshSearch()
        {

            // Despawn removes the node from these same two lists.
            Search.NodeServoskull.Add(this);
            Search.INodeSaveables.Add(this);
        }

        void INode.Despawn()
        {
            Search.NodeServoskull.Remove(this);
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

        #region IAttributable
        AttributeModifierContainer IAttributable.GetAttributes()
        {
            return data.attributes;
        }

        Vector3 IFmodAttachable.GetPosition()
        {
            return transform.position;
        }

        event Action<float> IFmodAttachable.OnUpdate
        {
            add
            {
                this.OnUpdate += value;
            }
            remove
            {
                this.OnUpdate -= value;
            }
        }

        #endregion

        #region ISkillable
        SkillContainer ISkillable.GetSkills()
        {
            return data.skills;
        }
        #endregion

        #region IEquipmentWearer;
        EquipmentContainer INodeSkillable.GetEquipments()
        {
            return data.equipments;
        }
        Transform INodeSkillable.GetDefaultSearchPoint()
        {
            // Returns the first _SEARCH_ point on the renderer, or this transform when the
            // renderer has none.
            foreach (var point in this.Node.nodeRenderer.GetPoints("_SEARCH_"))
            {
                return point;
            }
            return this.transform;
        }
        IEnumerable<Transform> INodeSkillable.GetSearchPoints()
        {
            foreach (var point in this.Node.nodeRenderer.GetPoints("_SEARCH_"))
            {
                yield return point;
            }
        }

        bool INodeSkillable.CanDoAction()
        {
            // Defers to the owning techpriest, which is looked up by GUID on every call.
            return (data.Owner as INodeSkillable).CanDoAction();
        }

        bool INodeSkillable.CanUseTacticalPoint()
        {
            // Servoskulls never use tactical points themselves.
            return false;
        }

        #endregion

        #region INodeActiveble
        GridManager.GRID INodeMovable.GetGrid()
        {
            return grid;
        }

        Seeker INodeMovable.GetSeeker()
        {
            return this.seeker;
        }

        ITraversalProvider INodeMovable.GetTraversalProvider()
        {
            return this.traversalProvider;
        }

        ITargetResearcher INodeHacker.GetTargetResearcher()
        {
            // The researcher is built in Setup or Inject, and its range comes from
            // GetNoosphereRange.
            return data.noosphereRadius;
        }
        float INodeHacker.GetRadiusMax()
        {
            // Equals the current AttributeNoosphereRadius value, because GetNoosphereRange sets
            // Max to it.
            return (data.noosphereRadius as ITargetResearcher).GetAreaRange().GetRange().Max;
        }
        INodeControllable INodeHacker.GetINodeControllable()
        {
            return data.Owner;
        }
        bool INodeHacker.CanCollect()
        {
            return true;
        }
        void INodeHacker.Collect(int nb)
        {
            // Collections add up during the turn until ResetCollect sets the count back to zero.
            data.nbCollectThisTurn += nb;
        }
        int INodeHacker.GetNbCollect()
        {
            return data.nbCollectThisTurn;
        }

        void INodeHacker.ResetCollect()
        {
            data.nbCollectThisTurn = 0;
        }

        int INodeHacker.GetMaxCollectPerTurn()
        {
            // The base limit is one collection per turn, and an owner buff of type
            // BuffServoskullExtract adds its own amount. A buff giving 2 makes the limit 3.
            var buff = data.Owner.data.buffs.Get<BuffServoskullExtract>();
            if (buff == null)
            {
                return 1;
            }
            return 1 + buff.GetMaxCollectPerTurn();
        }

        #endregion

        #region INodeSaveable
        IEntity INodeSaveable.GetEntity()
        {
            return data.entity;
        }

        ITaskSaveData INodeSaveable.GetSaveTask()
        {
            // The only save hook used is the load task; saving and injecting go through ISaveable
            // instead.
            return null;
        }
        ITaskInjectData INodeSaveable.GetInjectTask()
        {
            return null;
        }
        ITaskLoadData INodeSaveable.GetLoadTask()
        {
            return new TaskLoadDataNodeServoskull(this);
        }
        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

        #endregion

        #region ISaveable
        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            // Order sets the indices: 0 is the servoskull data and 1 is the node data, which
            // Inject below relies on.
            yield return this.data;
            yield return this.Node.data;
        }
        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            // The parameter hides the field, so data.Inject runs on the incoming object with the
            // current field as the old value, and then the field takes the new instance.
            if (index == 0) { data.Inject(this.data, data); this.data = data as NodeServoskullData; }
            if (index == 1) { data.Inject(this.Node.data, data); this.Node.data = data as NodeData; }
        }

        bool ISaveable.IsSaveable()
        {
            // Becomes true only once Prepare has cached Node.
            return this.Node != null;
        }

        #endregion
    }

    /// <summary>
    /// Per-servoskull state that is saved and restored: containers, radius, speed, the collection
    /// count and the GUIDs of the owner and the followed node. The entity, the node, the noosphere
    /// researcher and the followable are not serialized. Inject carries over or rebuilds the first
    /// three.
    /// </summary>
    [System.Serializable]
    public class NodeServoskullData : ISavedInjectable
    {
        [System.NonSerialized]
        public Servoskull entity;
        public AttributeModifierContainer attributes;
        public EquipmentContainer equipments;
        public SkillContainer skills;
        [System.NonSerialized]
        public TargetResearcherNoosphere noosphereRadius;
        public float characterRadius = 1;
        [SerializeField]
        float movementSpeed;
        public int nbCollectThisTurn;
        /// <summary>
        /// Owner and Follow are stored as GUIDs and resolved through SearchNodeFactory on every
        /// read, so they return whatever node holds that id at that moment.
        /// </summary>
        [SerializeField]
        Guid ownerGuid;
        [SerializeField]
        Guid followGuid;
        [NonSerialized, ShowInInspector]
        public INodeServoskullFollowable nodeServoskullFollowable;
        public int indexFollowPoint;
        NodeServoskull node;
        public NodeTechpriest Owner
        {
            get => SearchNodeFactory.GetNode<NodeTechpriest>(ownerGuid);
            set => ownerGuid = value.Node.UniqueId.GetGuid();
        }

        [ShowInInspector]
        public Node Follow
        {
            // A cleared GUID reads as no followed node.
            get
            {
                if (followGuid == Guid.Empty) return null;
                var node = SearchNodeFactory.GetNode<Node>(followGuid);
                return node;
            }
            set
            {
                // Null clears both the GUID and the cached followable, which is what lets Follow
                // park the skull.
                if (value == null)
                {
                    followGuid = Guid.Empty;
                    nodeServoskullFollowable = null;
                    return;
                }
                followGuid = value.UniqueId.GetGuid();
                // The followable is cached only here. The getter resolves just the GUID, so the
                // two stay in step only through this setter.
                nodeServoskullFollowable = value.GetComponent<INodeServoskullFollowable>();
            }
        }

        /// <summary>
        /// Must run before Init, which uses the containers created here. Radius and speed are
        /// copied from the entity's base data, and the researcher reads its range through
        /// GetNoosphereRange each time it is queried.
        /// </summary>
        public void Setup(Servoskull entity)
        {
            this.entity = entity;
            entity.Setup();
            this.attributes = new AttributeModifierContainer();
            this.characterRadius = entity.baseData.characterRadius;
            this.movementSpeed = entity.baseData.movementSpeed;
            this.equipments = new EquipmentContainer();
            this.skills = new SkillContainer();
            this.skills.Add(entity.baseData.GetSkills());
            this.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        /// <summary>
        /// Caches attribute data before adding the movement speed attribute. Equipment and skills
        /// are then initialized against the node. Skills get null as their first argument.
        /// </summary>
        public void Init(NodeServoskull node)
        {
            this.node = node;
            this.attributes.CacheData();
            this.attributes.Add(new AttributeMovementSpeed(this.movementSpeed));
            var it = this.equipments.Gets();
            for (int i = 0; i < it.Count; i++)
            {
                it[i].Initialize(node);
            }

            var skillIterator = skills.GetAllSkills();
            foreach (var skill in skillIterator)
            {
                skill.Initialize(null, node);
            }
        }

        /// <summary>
        /// Ignores the incoming range and returns 0 up to the current noosphere radius attribute.
        /// An attribute of 5 gives the range [0, 5].
        /// </summary>
        ValueRangeFloat GetNoosphereRange(ValueRangeFloat range)
        {
            return new ValueRangeFloat
            {
                Min = 0,
                Max = attributes.GetValue<AttributeNoosphereRadius>()
            };
        }

        /// <summary>
        /// Scans the owner's servoskull equipment for the entry whose data points at this node, and
        /// returns null if none matches. The node field is set only by Init or Inject.
        /// </summary>
        public IEquipment GetEquipment()
        {
            foreach (var it in this.Owner.data.equipments.Gets<EquipmentBehaviourServoskull>())
            {
                if (it.GetData<EquipmentBehaviourServoskullData>().Servoskull == this.node)
                {
                    return it;
                }
            }
            return null;
        }

        /// <summary>
        /// NodeServoskull.Inject calls this on the new instance, so this.equipments, skills and
        /// node below belong to the loaded data. The entity and node carry over from the old data,
        /// and a fresh researcher is bound to this instance's range method. If either argument is
        /// not NodeServoskullData, the method stops early.
        /// </summary>
        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            var oldData = oldObj as NodeServoskullData;
            if (oldData == null) return;

            var newData = newObj as NodeServoskullData;
            if (newData == null) return;

            newData.entity = oldData.entity;
            newData.node = oldData.node;

            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);

            var it = this.equipments.Gets();
            for (int i = 0; i < it.Count; i++)
            {
                it[i].Load(node);
            }

            var skillIterator = skills.GetAllSkills();
            foreach (var skill in skillIterator)
            {
                // Each skill is reloaded with the equipment it reports as its own.
                skill.Load(skill.GetEquipment(), node);
            }
        }
    }
}
