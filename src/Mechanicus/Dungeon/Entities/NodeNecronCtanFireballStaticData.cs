/*
 * Holds the saved state of a node built from a NecronCtanFireballStatic entity. Setup copies the
 * name, skills, life and awake level from the entity and ends by setting isSetuped. Init later
 * binds the node, creates buffs, caches attributes and initializes equipment, skills and life
 * against that node. Setup must run first, because Init uses the attributes, equipments, skills
 * and life that Setup creates. When a save is restored, Inject moves the runtime links (node,
 * entity and name) from the live object to the deserialized one, then reloads equipment and
 * skills.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [System.Serializable]
    public class NodeNecronCtanFireballStaticData : ISavedInjectable
    {
        /// <summary>
        /// This field is not written to saves, so Inject restores it from the object being
        /// replaced.
        /// </summary>
        [System.NonSerialized] public IEntity entity;
        
        /// <summary>
        /// This field is only set by Init or copied across by Inject. It is the node passed to
        /// every equipment, skill and life call.
        /// </summary>
        private NodeNecronCtanFireballStatic node;

        public bool hasAutoExecuteWhenEnterRoom;
        public bool hasAutoExecuteWhenAwakeGaugeIncreased;
        public int currentNbFullTurnUntilAwake;
        public int currentExecution;
        public bool interactiveIsDisable;

        private string name;
        public AttributeModifierContainer attributes;

        [HideInInspector] public bool isAwake;

        public AWAKE_LEVEL awakeLevel;
        public EntityLife life;
        public EquipmentContainer equipments;
        public SkillContainer skills;
        public BuffContainer buffs;
        
        public bool isSetuped;

        public NodeNecronCtanFireballStaticData() {}

        /// <summary>
        /// Setup fills the containers that Init depends on. The equipment container starts empty
        /// here, while skills are seeded from the entity's base data.
        /// </summary>
        public void Setup(NecronCtanFireballStatic entity)
        {
            this.entity = entity;
            entity.Setup();
            
            attributes = new AttributeModifierContainer();
            
            name = entity.GetName();
            equipments = new EquipmentContainer();
            
            skills = new SkillContainer();
            skills.Add(entity.baseData.GetSkills());

            life = entity.baseData.life;

            awakeLevel = entity.awakeLevel;
            
            isSetuped = true;
        }

        public void Init(NodeNecronCtanFireballStatic node)
        {
            this.node = node;
            // Buffs are created here rather than in Setup, so they stay null between Setup and
            // Init.
            buffs = new BuffContainer();
            
            attributes.CacheData();

            var listEquipments = equipments.Gets();
            for (var i = 0; i < listEquipments.Count; i++)
            {
                listEquipments[i].Initialize(node);
            }

            var allSkills = skills.GetAllSkills();
            foreach (var skill in allSkills)
            {
                // Each skill is initialized with its own equipment and this node.
                skill.Initialize(skill.GetEquipment(), node);
            }

            life.Init(node);
        }

        /// <summary>
        /// Nothing happens if either object is not this type. The loops and life.Init read this
        /// instance's equipments, skills and node. When the method is invoked on the new object,
        /// that node is the one just copied from the old object.
        /// </summary>
        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            var castedOldObj = oldObj as NodeNecronCtanFireballStaticData;
            if (castedOldObj == null)
                return;
            var castedNewObj = newObj as NodeNecronCtanFireballStaticData;
            if (castedNewObj == null)
                return;

            castedNewObj.node = castedOldObj.node;
            castedNewObj.entity = castedOldObj.entity;
            castedNewObj.name = castedOldObj.name;

            // Load is used instead of Initialize because this path restores existing state rather
            // than starting fresh.
            var listEquipments = equipments.Gets();
            for (var i = 0; i < listEquipments.Count; i++)
            {
                listEquipments[i].Load(node);
            }

            var allSkills = skills.GetAllSkills();
            foreach (var skill in allSkills)
            {
                skill.Load(skill.GetEquipment(), node);
            }

            life.Init(node);
        }

        public string GetName()
        {
            // The name is the key captured in Setup or carried over by Inject. It is translated on
            // every call, so the result follows the current language.
            return I2.Loc.LocalizationManager.GetTranslation(name, true, 0, true, false, null, null);
        }
    }
}
