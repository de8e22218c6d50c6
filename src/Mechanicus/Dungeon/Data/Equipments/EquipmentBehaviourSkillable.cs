/*
 * Behaviour listing skill assets. Initialize wraps each asset in a SkillInstance bound to the
 * equipment and its skillable, then adds that instance to AdditionalsSkills.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourSkillable : EquipmentBehaviour<EquipmentBehaviourSkillableData>
    {
        [Required]
        [AssetsOnly]
        [SuppressInvalidAttributeError]
        [HideReferenceObjectPicker]
        [SerializeField]
        private List<Skill> skills;

        protected override void Initialize()
        {
            base.Initialize();
            // Creates one instance per asset, in list order.
            foreach (Skill skill in this.skills)
            {
                ISkill skillToAdd = new SkillInstance(skill);
                skillToAdd.Initialize(equipment, this.equipment.GetSkillable());
                AdditionalsSkills.Add(skillToAdd);
            }
        }

        /// <summary>
        /// Returns the first listed skill, or null for a null or empty list.
        /// </summary>
        public Skill GetMainSkill()
        {
            if (skills != null && skills.Count > 0)
            {
                return skills[0];
            }

            return null;
        }
    }
}
