/*
 * Per-node state for a controllable entity, kept in a serializable object owned by its node
 * component. Setup copies avatar, stats, flags, life, equipment, skills and a behavior from the
 * entity's base data. Initialize, which needs Setup to have run, turns the stored stats into
 * attribute modifiers, initializes equipment and skills against the node and gives the node its
 * own behavior tree copy. When a save is loaded, ISavedInjectable.Inject moves runtime-only
 * references from the live object onto the loaded one, lets the subclass copy its own fields, and
 * reloads equipment, skills and life.
 */
using BehaviorDesigner.Runtime;
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using UnityEngine;
using Sirenix.Serialization;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using System;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// W is the concrete subclass itself, so Inject and the field copies in ISavedInjectable.Inject
    /// work on the concrete type.
    /// </summary>
    public abstract class NodeControllableData<T, U, V, W> : ISavedInjectable
        where T : EntityControllableDataBase
        where U : Component, INodeControllable
        where V : EntityControllable<T, U>
        where W : NodeControllableData<T, U, V, W>
    {
        /// <summary>
        /// The owning node component, stored by Initialize and copied onto a loaded object by
        /// Inject; SetBehaviorTreeCopy reads the BehaviorTree from it.
        /// </summary>
        private U node;
        /// <summary>
        /// The entity and the avatar references below are NonSerialized, so a loaded object gets
        /// them from the live one in ISavedInjectable.Inject.
        /// </summary>
        [NonSerialized] public V entity;
        [ShowInInspector, SerializeField] public Guid entityDataGuid;

        [NonSerialized] public Sprite sprAvatar;
        [NonSerialized] public Sprite sprAvatarDisabled;
        [NonSerialized] public Material matAvatar;

        public AttributeModifierContainer attributes;
        public bool isActive;
        public bool aiActivated;
        public int aiNbAction;
        /// <summary>
        /// Copied from base data in Setup; -1 means CanDoAction applies no AI action limit.
        /// </summary>
        public int aiNbActionMax;

        /// <summary>
        /// Stat values copied from base data in Setup and turned into attribute modifiers in
        /// Initialize; they are hidden in the inspector but still serialized.
        /// </summary>
        [SerializeField, HideInInspector] private int damage;
        [SerializeField, HideInInspector] private int criticalRate;
        [SerializeField, HideInInspector] private int piercing;
        [SerializeField, HideInInspector] private int initiative;
        [SerializeField, HideInInspector] private int criticalDamage;
        [SerializeField, HideInInspector] private int dodgeRate;
        [SerializeField, HideInInspector] private int movementRangeMax;
        [SerializeField, HideInInspector] private float movementSpeed;
        [SerializeField, HideInInspector] private float cognitionPointCollect;
        [SerializeField, HideInInspector] private float noosphereRadius;
        
        public bool isRevivable;
        public bool isMetalic;
        public bool hasBlood;
        public int revivedTimes;
        public int reviveCountdown;
        public bool hasEndedTurn;
        public int nbActionThisTurn;
        public int nbCollectThisTurn;

        public bool hasBeenInMainNoosphere;
        public bool hasBeenInWeakNoosphere;

        public EntityLife life;
        [OdinSerialize] [ShowInInspector] public EquipmentContainer equipments;
        [OdinSerialize] [ShowInInspector] public SkillContainer skills;
        /// <summary>
        /// Rebuilt as empty sets in Initialize and carried over by reference on load.
        /// </summary>
        [NonSerialized] public HashSet<GridNode> mainNoosphereRange;
        [NonSerialized] public HashSet<GridNode> weakNoosphereRange;
        public bool inMainNoosphereRange;
        public bool inWeakNoosphereRange;

        public EntityControllableBehaviorInfo activeBehavior;
        public AWAKE_LEVEL awakeLevel;

        public NodeControllableData()
        {
        }

        /// <summary>
        /// Injects identical data and data used in editor but cached or stored in some other place in order to be available during game.
        /// </summary>
        /// <param name="newData"></param>
        protected abstract void Inject(W oldData, W newData);

        /// <summary>
        /// Setups the node data.
        /// </summary>
        public virtual void Setup(V entity)
        {
            this.entity = entity;
            entity.Setup();

            sprAvatar = entity.baseData.sprAvatar;
            sprAvatarDisabled = entity.baseData.sprAvatarDisabled;
            matAvatar = entity.baseData.matAvatar;

            // Replaces any previous container, so Initialize adds its modifiers to a new one.
            attributes = new AttributeModifierContainer();

            isActive = true;
            aiActivated = true;

            aiNbActionMax = entity.baseData.aiNbActionMax;

            damage = entity.baseData.damage;
            criticalRate = entity.baseData.criticalRate;
            criticalDamage = entity.baseData.criticalDamage;
            piercing = entity.baseData.piercing;
            initiative = entity.baseData.initiative;
            dodgeRate = entity.baseData.dodgeRate;
            movementRangeMax = entity.baseData.movementRangeMax;
            movementSpeed = entity.baseData.movementSpeed;
            cognitionPointCollect = entity.baseData.cognitionPointCollect;
            noosphereRadius = entity.baseData.noosphereRadius;

            isRevivable = entity.baseData.reviveable;
            isMetalic = entity.baseData.isMetalic;
            hasBlood = entity.baseData.hasBlood;

            life = entity.baseData.life;
            equipments = new EquipmentContainer();
            equipments.Add(entity.baseData.GetEquipments());
            skills = new SkillContainer();
            skills.Add(entity.baseData.GetSkills());

            // A behavior that is already set is kept; otherwise one is drawn uniformly. Example:
            // three behaviors give Random.Range(0, 3), an index of 0, 1 or 2.
            List<EntityControllableBehaviorInfo> lsBehaviors = entity.baseData.behaviors;
            if (lsBehaviors.Count > 0 && activeBehavior == null)
            {
                activeBehavior = lsBehaviors[UnityEngine.Random.Range(0, lsBehaviors.Count)];
            }

            awakeLevel = entity.awakeLevel;
        }

        /// <summary>
        /// Initializing node data.
        /// </summary>
        public virtual void Initialize(U node)
        {
            this.node = node;

            // attributes, equipments, skills and life all come from Setup, which has to run first.
            this.attributes.CacheData();
            this.attributes.Add(new AttributeDamage(damage));
            this.attributes.Add(new AttributeCritical(criticalRate));
            this.attributes.Add(new AttributeCriticalDamage(criticalDamage));
            this.attributes.Add(new AttributePiercing(piercing));

            if (((INodePlayer)node).IsNecron())
            {
                // Integer Random.Range excludes its upper bound, so the offset runs from -5 to 5:
                // an initiative of 10 yields 5 through 15.
                this.attributes.Add(new AttributeInitiative(initiative + UnityEngine.Random.Range(-5, 6)));
            }
            else
            {
                this.attributes.Add(new AttributeInitiative(initiative + UnityEngine.Random.Range(-5, 6)));
            }

            this.attributes.Add(new AttributeDodge(dodgeRate));
            this.attributes.Add(new AttributeMovementRangeMax(movementRangeMax));
            this.attributes.Add(new AttributeMovementSpeed(movementSpeed));
            this.attributes.Add(new AttributeCognitionPointCollect(1));
            this.attributes.Add(new AttributeNoosphereRadius(noosphereRadius));

            // Equipment is initialized against the node before skills, and each skill then
            // receives the equipment it belongs to.
            var tmpEquipments = this.equipments.Gets();
            for (int i = 0; i < tmpEquipments.Count; i++)
            {
                tmpEquipments[i].Initialize((ISkillable)node);
            }

            foreach (ISkill skill in this.skills.GetAllSkills())
            {
                skill.Initialize(skill.GetEquipment(), (ISkillable)node);
            }

            // Life gets the node as its attribute source after all base modifiers are in place.
            this.life.Init((IAttributable)node);

            mainNoosphereRange = new HashSet<GridNode>();
            weakNoosphereRange = new HashSet<GridNode>();

            // Without a behavior, no behavior tree is assigned.
            if (this.activeBehavior != null)
            {
                SetBehaviorTreeCopy();
                this.node.GetComponent<BehaviorTree>().CheckForSerialization();
            }
        }

        /// <summary>
        /// Instantiate gives this node its own clone of the behavior asset, so Init and later
        /// changes act on the clone, not the shared asset.
        /// </summary>
        private void SetBehaviorTreeCopy()
        {
            this.node.GetComponent<BehaviorTree>().ExternalBehavior = UnityEngine.Object.Instantiate(activeBehavior.behaviorTree);
            this.node.GetComponent<BehaviorTree>().ExternalBehavior.Init();
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            // If either object is not a W, the method ends without changes.
            W oldData = oldObj as W;

            if (oldData == null)
                return;

            W newData = newObj as W;

            if (newData == null)
                return;

            // Runtime references move from the live object to the loaded one.
            newData.node = oldData.node;
            newData.entity = oldData.entity;
            newData.mainNoosphereRange = oldData.mainNoosphereRange;
            newData.weakNoosphereRange = oldData.weakNoosphereRange;

            newData.sprAvatar = oldData.sprAvatar;
            newData.sprAvatarDisabled = oldData.sprAvatarDisabled;
            newData.matAvatar = oldData.matAvatar;

            // The check reads activeBehavior from the receiver, which is the loaded object, and on
            // that path a copy of the tree asset is assigned and initialized.
            if (this.activeBehavior != null)
            {
                newData.SetBehaviorTreeCopy();
            }

            // The subclass copies its own extra fields after the shared ones.
            Inject(oldData, newData);

            // Equipment and skills use Load instead of Initialize, then life is set up again
            // against the node.
            var tmpEquipments = newData.equipments.Gets();
            for (int i = 0; i < tmpEquipments.Count; i++)
            {
                tmpEquipments[i].Load((ISkillable)node);
            }

            foreach (ISkill skill in newData.skills.GetAllSkills())
            {
                skill.Load(skill.GetEquipment(), (ISkillable)node);
            }

            newData.life.Init((IAttributable)node);
        }
    
        /// <summary>
        /// Gets a random armor based on the entity know chart.
        /// </summary>
        public int GetArmor()
        {
            // The +1 makes both bounds inclusive with the exclusive integer maximum: armorMin 2
            // and armorMax 4 give 2, 3 or 4.
            return UnityEngine.Random.Range(entity.baseData.armorMin, entity.baseData.armorMax + 1);
        }

        /// <summary>
        /// Gets the armor type of the entity.
        /// </summary>
        public EntityControllableDataBase.ARMOR_TYPE GetArmorType()
        {
            return this.entity.baseData.armorType;
        }
    }
}
