/*
 * Localizable stat showing a range taken from the BuffAggro held by the skill's
 * SkillBehaviourOwnerBuffable. Both methods go through that behaviour and its BuffAggro, and
 * GetTerm formats the area's maximum range.
 */
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using ZenveVik.I2Localization;
using Mechanicus.Saves;
using I2.Loc;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatI2LocOwnerBuffAggroRange : ILocalizable
    {
        private ISkill skill;
        
        public SkillStat.STATE GetState()
        {
            //Stats
            SkillBehaviourOwnerBuffable skillOwnerBuffable = skill.Get<SkillBehaviourOwnerBuffable>();
            if (skillOwnerBuffable == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }

            BuffAggro buffAggro = skillOwnerBuffable.GetBuff<BuffAggro>();
            if (buffAggro == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }

            return SkillStat.STATE.NEUTRAL;
        }
        
        void ILocalizable.Initialize(object linkedObject)
        {
            // Stores the linked object as an ISkill, or null when it isn't one.
            skill = linkedObject as ISkill;
        }
        
        /// <summary>
        /// Empty when the skill has no owner-buffable behaviour or that behaviour has no BuffAggro.
        /// Otherwise the area's range maximum, for example 3, fills the UI.SkillInfoRange term.
        /// </summary>
        string ILocalizable.GetTerm()
        {
            //Stats
            SkillBehaviourOwnerBuffable skillOwnerBuffable = skill.Get<SkillBehaviourOwnerBuffable>();
            if (skillOwnerBuffable == null)
            {
                return string.Empty;
            }

            BuffAggro buffAggro = skillOwnerBuffable.GetBuff<BuffAggro>();
            if (buffAggro == null)
            {
                return string.Empty;
            }

            return I2LocalizationManager.Format(ScriptLocalization.UI.SkillInfoRange, buffAggro.GetArea().GetRange().Max);
        }

        /// <summary>
        /// Yields no parameters; the plural value stays empty.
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
