/*
 * Runs a dungeon turret node by implementing many node interfaces on one component and keeping its
 * runtime state in NodeNecronTurretData. Setup fills that data from a NecronTurret entity, Prepare
 * caches the Node, model and servoskull-point components, and Initialize then either removes the
 * objects (when Setup never ran) or registers the turret in the search lists, adds hit points and
 * initializes the data. So Setup and Prepare must both come before Initialize. Most interface
 * members either forward to data or Node, or return fixed answers: destroyable but not revivable,
 * unlimited executions, always inside the noosphere. Saving goes through GetData and Inject, where
 * index 0 is the turret data and index 1 is Node.data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;


namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Registration in the INode... search lists happens in RefreshSearch and is undone in Despawn.
    /// </summary>
    public sealed class NodeNecronTurret : SerializedMonoBehaviour, 
        INodeSetupable<Mechanicus.Data.Entities.NecronTurret>,
        INodeDestroyable,
        INodeAwakable,
        INodeInteractive,
        INodeBuffable,
        INodeSkillable,
        INodeServoskullFollowable,
        INodeSaveable,
        INodeNoospherable, IPreparable, IInitializable
    {
        /// <summary>
        /// Not serialized by Unity; it is filled by Setup and replaced as a whole by Inject or the
        /// INode.Data setter.
        /// </summary>
        [System.NonSerialized, ShowInInspector, HideLabel, BoxGroup("Data")]
        public NodeNecronTurretData data = new NodeNecronTurretData();
		
        [HideInInspector]
        public Node Node { get; private set; }
        
        [HideInInspector]
        public NodeNecronTurretModel Model { get; private set; }

        /// <summary>
        /// Player asset that Faction, Player and GetNodePlayer all read.
        /// </summary>
        [SerializeField, AssetList(Path = "/Data/Players")]
        private Player player;
        
        /// <summary>
        /// Found with includeInactive true, so a disabled child still counts; without such a child
        /// the servoskull-followable members throw NullReferenceException.
        /// </summary>
        private NodeServoskullPoints servoskullPoints;
        
		
        public Faction Faction
        {
            get { return Player.Faction; }
        }
		
        public Player Player
        {
            get { return player; }
        }
        
        /// <summary>
        /// Must run before Initialize; otherwise data.isSetuped stays false and Initialize deletes
        /// the node.
        /// </summary>
        void INodeSetupable<Mechanicus.Data.Entities.NecronTurret>.Setup(Mechanicus.Data.Entities.NecronTurret entity)
        {
            data.Setup(entity);
        }

        void IPreparable.Prepare()
        {
            // Node, Model and servoskullPoints are read by almost every other member, so Prepare
            // has to run first.
            Node = GetComponent<Node>();
            Model = GetComponentInChildren<NodeNecronTurretModel>();
            servoskullPoints = GetComponentInChildren<NodeServoskullPoints>(true);
        }

        /// <summary>
        /// Takes the turret out of every search list it joined, so no list keeps a reference to a
        /// destroyed object.
        /// </summary>
        void OnDestroy()
        {
            INode thisNode = this;
            thisNode.Despawn();
        }

        void IInitializable.Initialize()
        {
            // A turret that was never set up from an entity removes its model and node objects and
            // skips registration and data initialization.
            if (!data.isSetuped)
            {
                NodeUtils.RemoveNode(Model.gameObject, gameObject, transform.parent);
                return;
            }
            
            INode thisNode = this;
            thisNode.RefreshSearch();

            NodeUtils.AddHitPoints(Node, transform);
            // Runs after hit points are added and needs this component for buffs, equipment,
            // skills and life.
            data.Init(this);

        }
        
        Node INode.Get()
        {
            return Node;
        }
        
        object INode.Data
        {
            get { return data; }
            // The cast uses as, so assigning any other type leaves data null.
            set { data = value as NodeNecronTurretData; }

        }

        Transform INode.GetPivot()
        {
            return Node.pivot;
        }

        GridNode INode.GridNode
        {
            get { return Node.data.GetGridNode(); }
            set { Node.data.SetGridNode(value); }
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
            // Same six lists that Despawn clears; INodeBuffable and INodeServoskullFollowable are
            // not registered here. Keep both methods in step when changing the lists.
            INodeAwakables.Add(this); 
            INodeDestroyables.Add(this); 
            INodeSkillables.Add(this);
            INodeSaveables.Add(this);
            INodeInteractives.Add(this);
            INodeNoospherables.Add(this);

        }

        void INode.Despawn()
        {
            INodeAwakables.Remove(this); 
            INodeDestroyables.Remove(this); 
            INodeSkillables.Remove(this);
            INodeSaveables.Remove(this);
            INodeInteractives.Remove(this);
            INodeNoospherables.Remove(this);
        }

        Transform INode.GetPoint(string name)
        {
            return Node.nodeRenderer.GetPoint(name);
        }

        Vector3 INode.GetCenterPosition()
        {
            // World position plus the node's own center offset.
            return Node.Position + Node.GetCenterOffset();
        }

        NodePlayer INodePlayer.GetNodePlayer()
        {
            // Resolves the runtime player object for the serialized player asset through
            // DungeonManager.
            return DungeonManager.GetPlayer(player);
        }

        Player INodePlayer.GetPlayer()
        {
            return Player;
        }


        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }
        

        string INodeDestroyable.GetName()
        {
            return data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return data.life;
        }

        /// <summary>
        /// Starting values are no random HP damage, no armor and the RANDOM_SINGLE armor type.
        /// </summary>
        int INodeDestroyable.GetRandomHpDamageWhenInit()
        {
            return 0;
        }

        int INodeDestroyable.GetArmorWhenInit()
        {
            return 0;
        }

        EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
        {
            return EntityControllableDataBase.ARMOR_TYPE.RANDOM_SINGLE;
        }

        bool INodeDestroyable.IsDestroyable()
        {
            return true;
        }

        bool INodeDestroyable.IsReviveable()
        {
            return false;
        }

        bool INodeDestroyable.IsMetalic()
        {
            return false;
        }

        bool INodeDestroyable.HasBlood()
        {
            return false;
        }

        void INodeDestroyable.Revive()
        {
            
        }

        void INodeDestroyable.Die()
        {
            
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            // Lazily yields every renderer point found under the "_HIT_" key.
            foreach (var point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }
        
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // First() throws InvalidOperationException when the renderer has no "_HIT_" point.
            return ((INodeDestroyable)this).GetHitPoints().First();
        }
        
        /// <summary>
        /// Turrets are never despawned through the destroyable path.
        /// </summary>
        bool INodeDestroyable.CanDespawn()
        {
            return false;
        }

        int INodeDestroyable.GetRevivedTimes()
        {
            return 0;
        }

        int INodeDestroyable.ReviveCountdown
        {
            get { return 0; }
            set {}
        }
        
        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            // Each call builds a new kill action bound to this turret; the disintegrate action
            // below works the same way.
            return new ActionNodeNecronTurretKilled(this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
        {
            return new ActionNodeNecronTurretDisintegrate(this);
        }

        AttributeModifierContainer Data.Attributes.IAttributable.GetAttributes()
        {
            return data.attributes;
        }

        SkillContainer Data.Skills.ISkillable.GetSkills()
        {
            return data.skills;
        }

        EquipmentContainer INodeSkillable.GetEquipments()
        {
            return data.equipments;
        }

        Transform INodeSkillable.GetDefaultSearchPoint()
        {
            // Returns only the first "_SEARCH_" point, or the turret's own transform when there is
            // none.
            foreach (var searchPoint in Node.nodeRenderer.GetPoints("_SEARCH_"))
            {
                return searchPoint;
            }
            return transform;
        }

        IEnumerable<Transform> INodeSkillable.GetSearchPoints()
        {
            // Unlike GetDefaultSearchPoint, this yields nothing when no "_SEARCH_" point exists.
            foreach (var searchPoint in Node.nodeRenderer.GetPoints("_SEARCH_"))
            {
                yield return searchPoint;
            }
        }

        bool INodeSkillable.CanDoAction()
        {
            return true;
        }

        bool INodeSkillable.CanUseTacticalPoint()
        {
            return false;
        }

        bool INodeInteractive.IsActive()
        {
            // Interaction needs both conditions: not disabled and awake. A disabled or sleeping
            // turret reports inactive.
            if (data.interactiveIsDisable)
            {
                return false;
            }

            if (!((INodeAwakable)this).IsAwake())
            {
                return false;
            }

            return true;
        }

        bool INodeInteractive.Disable
        {
            get { return data.interactiveIsDisable; }
            set { data.interactiveIsDisable = value; }
        }

        ITaskINodeInteractive INodeInteractive.GetTaskInitialize()
        {
            return new TaskINodeInteractiveNecronTurretInitialize();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan()
        {
            return null;
        }

        ITaskINodeInteractive INodeInteractive.GetTaskExecute()
        {
            return new TaskINodeInteractiveNecronTurretExecute();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskEnable()
        {
            return new TaskINodeInteractiveNecronTurretEnable();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskDisable()
        {
            return new TaskINodeInteractiveNecronTurretDisable();
        }

        Func<INodeInteractive, bool> INodeInteractive.CanExecute()
        {
            // Hands over the static check of the execute task, so the executability rule lives in
            // that task.
            return TaskINodeInteractiveNecronTurretExecute.CanExecute;
        }

        bool INodeInteractive.CanDisable()
        {
            return true;
        }

        /// <summary>
        /// Always false, whatever HasAutoExecuteWhenEnterRoom holds; that flag is only stored in
        /// data.
        /// </summary>
        public bool AutoExecuteWhenEnterRoom()
        {
            return false;
        }

        public bool HasAutoExecuteWhenEnterRoom
        {
            get { return data.hasAutoExecuteWhenEnterRoom; }
            set { data.hasAutoExecuteWhenEnterRoom = value; }
        }

        bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased()
        {
            return false;
        }

        bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased
        {
            get { return data.hasAutoExecuteWhenAwakeGaugeIncreased; }
            set { data.hasAutoExecuteWhenAwakeGaugeIncreased = value; }
        }

        /// <summary>
        /// Reads and writes data.currentNbFullTurnUntilAwake under the since-awake name.
        /// </summary>
        int INodeInteractive.NbFullTurnSinceAwake
        {
            get { return data.currentNbFullTurnUntilAwake; }
            set { data.currentNbFullTurnUntilAwake = value; }
        }

        int INodeInteractive.GetAutoExecuteEveryXTurn()
        {
            // A value of 1 asks for auto-execution on every turn; no fixed turns are listed below.
            return 1;
        }

        IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns()
        {
            yield break;
        }

        int INodeInteractive.GetMaxExecution()
        {
            // int.MaxValue leaves executions effectively uncapped; currentExecution is still
            // counted.
            return int.MaxValue;
        }

        int INodeInteractive.GetCurrentExecution()
        {
            return data.currentExecution;
        }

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

        bool INodeInteractive.CanBeTriggeredSimultaneously()
        {
            return false;
        }

        bool INodeInteractive.NeedEnableOnFirstExecution()
        {
            // The enable task runs before the first execution.
            return true;
        }

        Dungeon.Data.Level.AWAKE_LEVEL INodeAwakable.GetAwakeLevel()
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

        /// <summary>
        /// No activation or deactivation task; awake state changes only through SetAwake.
        /// </summary>
        ITaskINodeAwakable INodeAwakable.GetTaskActivate()
        {
            return null;
        }

        ITaskINodeAwakable INodeAwakable.GetTaskDeactivate()
        {
            return null;
        }

        /// <summary>
        /// All four noosphere flags read true and their setters discard the value, so the turret is
        /// always in range.
        /// </summary>
        bool INodeNoospherable.InMainNoosphereRange { get { return true; } set {} }
        bool INodeNoospherable.InWeakNoosphereRange { get { return true; } set {} }
        bool INodeNoospherable.HasBeenInMainNoosphere { get { return true; } set {} }
        bool INodeNoospherable.HasBeenInWeakNoosphere { get { return true; } set {} }

        bool INodeNoospherable.IsActive()
        {
            return true;
        }

        Transform INodeServoskullFollowable.GetContainer()
        {
            // The followable members read the points component cached in Prepare; index selects
            // the servoskull slot.
            return servoskullPoints.transform;
        }

        Vector3 INodeServoskullFollowable.GetOffset(int index)
        {
            return servoskullPoints.GetOffset(index);
        }

        Transform INodeServoskullFollowable.GetLookAtTarget(int index)
        {
            return servoskullPoints.GetLookAtDirection(index);
        }

        IEntity INodeSaveable.GetEntity()
        {
            // All save tasks are null; persistence goes through GetData and Inject below.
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

        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            // The yield order sets the indices used by Inject: 0 for turret data, 1 for node data.
            yield return data;
            yield return Node.data;
        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // The incoming object's Inject runs with the current object as old, so it copies
                // runtime links before the field is replaced.
                data.Inject(this.data, data);
                this.data = data as NodeNecronTurretData;
            } else if (index == 1)
            {
                data.Inject(Node.data, data);
                Node.data = data as NodeData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            // False until Prepare has assigned Node.
            return Node != null;
        }
    }
    
    /// <summary>
    /// Turret state that is saved and restored; Setup fills it from an entity, Init wires it to the
    /// node component, and Inject restores links after a load.
    /// </summary>
    [Serializable]
    public class NodeNecronTurretData : ISavedInjectable
    {
        /// <summary>
        /// Back-reference set by Init or copied over by Inject. Equipment, skills and life are
        /// initialized with it.
        /// </summary>
        private NodeNecronTurret node;
        public bool hasAutoExecuteWhenEnterRoom;
        public bool hasAutoExecuteWhenAwakeGaugeIncreased;
        public int currentNbFullTurnUntilAwake;
        public int currentExecution;
        public bool interactiveIsDisable;
        /// <summary>
        /// Stores a localization key; GetName translates it on each call.
        /// </summary>
        private string name;
        public AttributeModifierContainer attributes;
        [HideInInspector]
        public bool isAwake;
        public Dungeon.Data.Level.AWAKE_LEVEL awakeLevel;
        public EntityLife life;
        public EquipmentContainer equipments;
        public SkillContainer skills;
        public BuffContainer buffs;
        public bool isSetuped;

        public void Setup(Mechanicus.Data.Entities.NecronTurret entity)
        {
            // The entity is set up first, because name, baseData and awakeLevel are read from it
            // afterwards.
            entity.Setup();
            attributes = new AttributeModifierContainer();
            name = entity.GetName();
            equipments = new EquipmentContainer();
            skills = new SkillContainer();
            skills.Add(entity.baseData.GetSkills());
            life = entity.baseData.life;
            awakeLevel = entity.awakeLevel;

            // Set last, so Initialize only keeps turrets whose data was filled completely.
            isSetuped = true;
        }
        
        public void Init(NodeNecronTurret node)
        {
            this.node = node;
            // Buffs are created here and not in Setup, so GetBuffs returns null before Init.
            buffs = new BuffContainer();
            // Attribute values are cached before equipment and skills are initialized against the
            // node.
            attributes.CacheData();
            foreach (var equipment in equipments.Gets())
            {
                equipment.Initialize(node);
            }

            var allSkills = skills.GetAllSkills();
            foreach (var skill in allSkills)
            {
                // Each skill is initialized with its own equipment, so equipment is initialized
                // first.
                skill.Initialize(skill.GetEquipment(), node);
            }

            life.Init(node);
        }
        
        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            var oldData = oldObj as NodeNecronTurretData;

            // Both objects must be turret data, or nothing is restored.
            if (oldData == null) return;
            
            var newData = newObj as NodeNecronTurretData;

            if (newData == null) return;
            
            newData.node = oldData.node;
            // node and name are carried from the old object, and the loops below then use the
            // receiver's node.
            newData.name = oldData.name;
            // This runs on the new object, so these are the loaded containers, and node is the one
            // just copied. Loading restores them instead of initializing them from scratch.
            foreach (var equipment in equipments.Gets())
            {
                equipment.Load(node);
            }
            
            var allSkills = skills.GetAllSkills();
            foreach (var skill in allSkills)
            {
                skill.Load(skill.GetEquipment(), node);
            }
            
            // Life is reinitialized against the node after loading, as in Init.
            life.Init(node);
        }
        
        public String GetName()
        {
            return LocalizationManager.GetTranslation(name);
        }

    }
}
