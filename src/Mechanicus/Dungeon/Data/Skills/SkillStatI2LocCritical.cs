/*
 * Localizable stat for the critical attribute of the skill's owner, reached through GetSkillable.
 * GetTerm formats the current value as a percentage, and GetState compares it with the raw value.
 */
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Attributes;
using ZenveVik.I2Localization;
using I2.Loc;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatI2LocCritical : ILocalizable
    {
        private ISkill skill;
        
        /// <summary>
        /// Runs the opposite way to the cooldown stat: a critical value below raw is a DEBUFF and
        /// one above it is a BUFF, so 15 against raw 10 gives BUFF. A missing skillable gives
        /// NEUTRAL.
        /// </summary>
        public SkillStat.STATE GetState()
        {
            //Stats
            ISkillable skilL = skill.GetSkillable();
            if (skilL == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }

            if (skilL.GetAttributes().GetValue<AttributeCritical>() <
                skilL.GetAttributes().GetRawValue<AttributeCritical>())
            {
                return SkillStat.STATE.DEBUFF;
            }
            
            if (skilL.GetAttributes().GetValue<AttributeCritical>() >
                skilL.GetAttributes().GetRawValue<AttributeCritical>())
            {
                return SkillStat.STATE.BUFF;
            }

            return SkillStat.STATE.NEUTRAL;
        }
        
        void ILocalizable.Initialize(object linkedObject)
        {
            skill = linkedObject as ISkill;
        }
        
        string ILocalizable.GetTerm()
        {
            //Stats
            ISkillable skilL = skill.GetSkillable();
            if (skilL == null)
            {
                return string.Empty;
            }

            // Fills the UI.CharacValuePercent term with the current critical value.
            return I2LocalizationManager.Format(ScriptLocalization.UI.CharacValuePercent, skilL.GetAttributes().GetValue<AttributeCritical>());
        }

        /// <summary>
        /// Yields no parameters; the plural value is empty and writes to it are ignored.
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
