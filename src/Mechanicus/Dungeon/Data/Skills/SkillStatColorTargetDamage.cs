/*
 * Picks the stat colour for a skill's target damage. Initialize stores the linked ISkill, and
 * GetColor reads the first value of the target info at index and maps its damage type to a colour.
 */
using System;
using System.Linq;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using UnityEngine.Animations;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatColorTargetDamage : ISkillStatColorable
    {
        private ISkill skill;
        
        [UnityEngine.SerializeField]
        private int index;

        /// <summary>
        /// The parameterless constructor leaves index at 0.
        /// </summary>
        public SkillStatColorTargetDamage()
        {
        }
        
        public SkillStatColorTargetDamage(int index)
        {
            this.index = index;
        }

        void ISkillStatColorable.Initialize(object linkedObject)
        {
            // The as cast yields null when the linked object is not an ISkill.
            skill = linkedObject as ISkill;
        }
        
        Nullable<UnityEngine.Color> ISkillStatColorable.GetColor()
        {
            //Stats
            var skillTarget = skill.Get<SkillBehaviourTarget>();
            if (skillTarget == null)
            {
                return null;
            }

            // Any exception from GetInfo is treated as having no colour.
            ITargetResearcher targetInfo;
            try
            {
                targetInfo = skillTarget.GetInfo(index);
            }
            catch (Exception)
            {
                return null;
            }

            var values = targetInfo.GetValues();
            if (values == null ||
                values.Any() == false)
            {
                return null;
            }

            // Physical maps to armorPhysical, energetic to armorEnergetic and plain HEALTH to
            // health; any other type, NONE included, gives null.
            switch (values.First().GetDamageType())
            {
                case DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
                    return ColorConstant.armorPhysical;

                case DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
                    return ColorConstant.armorEnergetic;

                case DamageConstant.DAMAGE_TYPE.HEALTH:
                    return ColorConstant.health;
            }

            return null;
        }
    }
}
