/*
 * Localizable stat for a skill's cooldown. Initialize stores the linked ISkill, GetTerm returns
 * the current cooldown as text, and GetState compares it with the unmodified cooldown to label it.
 */
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using ZenveVik.I2Localization;
using I2.Loc;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatI2LocCooldown : ILocalizable
    {
        private ISkill skill;
        
        /// <summary>
        /// A cooldown above its raw value is a DEBUFF and one below it is a BUFF: cooldown 3
        /// against raw 2 gives DEBUFF, and 1 against 2 gives BUFF. A missing cooldown behaviour or
        /// equal values give NEUTRAL.
        /// </summary>
        public SkillStat.STATE GetState()
        {
            //Stats
            SkillBehaviourCooldown skillCooldown = skill.Get<SkillBehaviourCooldown>();
            if (skillCooldown == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }

            if (skillCooldown.GetCooldown() > skillCooldown.GetRawCooldown())
            {
                return SkillStat.STATE.DEBUFF;
            }
            
            if (skillCooldown.GetCooldown() < skillCooldown.GetRawCooldown())
            {
                return SkillStat.STATE.BUFF;
            }

            return SkillStat.STATE.NEUTRAL;
        }
        
        void ILocalizable.Initialize(object linkedObject)
        {
            skill = linkedObject as ISkill;
        }
        
        /// <summary>
        /// The cooldown number itself is returned as the term; it is empty when there is no
        /// cooldown behaviour.
        /// </summary>
        string ILocalizable.GetTerm()
        {
            //Stats
            SkillBehaviourCooldown skillCooldown = skill.Get<SkillBehaviourCooldown>();
            if (skillCooldown == null)
            {
                return string.Empty;
            }

            return skillCooldown.GetCooldown().ToString();
        }

        /// <summary>
        /// Yields no parameters; the plural value is empty and the setter discards what it gets.
        /// </summary>
        IEnumerable<I2LocParamValue> ILocalizable.GetParams()
        {
            yield break;
        }

        string ILocalizable.ValueUseForPlural
        {
            get { return string.Empty; }
            set { }
        }
    }
}
