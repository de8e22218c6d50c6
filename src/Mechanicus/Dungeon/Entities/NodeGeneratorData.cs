/*
 * Holds a generator node's saveable state. Setup copies the name key, skills, life and awake level
 * from a Generator entity and sets isSetuped. Init, called from NodeGenerator.Initialize, binds
 * the owner, creates a fresh buff container, caches attributes and initializes equipment, skills
 * and life against the owner. After a load, Inject carries the private owner and name over from
 * the replaced instance and reloads equipment, skills and life.
 */
using System;
using UnityEngine;
using Mechanicus.Data.Entities;
using Sirenix.OdinInspector;
using Sirenix.Utilities;

using I2.Loc;

using Generator = Mechanicus.Data.Entities.Generator;

using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Config;

using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Entities {
    [Serializable]
    public class NodeGeneratorData : ISavedInjectable {

        /// <summary>
        /// Owner set by Init and copied across by Inject. Being private, it is carried over from
        /// the old instance rather than taken from the loaded one.
        /// </summary>
        private NodeGenerator node;

        public bool hasAutoExecuteWhenEnterRoom = false;
        public bool hasAutoExecuteWhenAwakeGaugeIncreased = false;

        public int currentNbFullTurnUntilAwake = 0;
        public int currentExecution;
        public bool interactiveIsDisable;

        /// <summary>
        /// Localization key, not display text; GetName translates it on each call.
        /// </summary>
        private string name;
        public AttributeModifierContainer attributes;

        [HideInInspector]
        public bool isAwake = false;
        public AWAKE_LEVEL awakeLevel;
        public EntityLife life;

        public EquipmentContainer equipments;
        public SkillContainer skills;
        public BuffContainer buffs;

        public bool inMainNoosphereRange;
        public bool inWeakNoosphereRange;

        public bool hasBeenInMainNoosphere;
        public bool hasBeenInWeakNoosphere;
        public bool isSetuped;

        /// <summary>
        /// Equipment starts as an empty container, while skills come from the entity's base data.
        /// isSetuped is set last, and NodeGenerator.Initialize checks it.
        /// </summary>
        public void Setup (Generator entity) {
            entity.Setup ();
            this.attributes = new AttributeModifierContainer ();
            this.name = entity.GetName ();

            this.equipments = new EquipmentContainer ();
            this.skills = new SkillContainer ();
            this.skills.Add (entity.baseData.GetSkills ());
            this.life = entity.baseData.life;
            this.awakeLevel = entity.awakeLevel;

            isSetuped = true;
        }

        public void Init (NodeGenerator node) {
            this.node = node;
            // Buffs are recreated on every Init, so none survive from before Init.
            this.buffs = new BuffContainer ();
            this.attributes.CacheData ();

            var equipments = this.equipments.Gets ();
            for (int i = 0; i < equipments.Count; i++) {
                equipments[i].Initialize (node);
            }

            var skills = this.skills.GetAllSkills ();
            foreach (var skill in skills) {
                skill.Initialize (skill.GetEquipment (), node);
            }

            this.life.Init (node);
        }

        void ISavedInjectable.Inject (ISavedInjectable oldObj, ISavedInjectable newObj) {
            var oldData = oldObj as NodeGeneratorData;
            if (oldData == null) return;
            var newData = newObj as NodeGeneratorData;
            if (newData == null) return;

            // When called from NodeGenerator.Inject, this is the new object, so the node used
            // below is the owner just copied from the old data.
            newData.node = oldData.node;
            newData.name = oldData.name;

            // Equipment and skills call Load rather than Initialize, and life is initialized again
            // against the owner.
            var equipments = this.equipments.Gets ();
            for (int i = 0; i < equipments.Count; i++) {
                equipments[i].Load (node);
            }

            var skills = this.skills.GetAllSkills ();
            foreach (var skill in skills) {
                skill.Load (skill.GetEquipment (), node);
            }

            this.life.Init (node);
        }

        public string GetName () {
            // Translates the stored key on every call, so the returned text follows the current
            // language.
            return LocalizationManager.GetTranslation (name);
        }
    }
}
