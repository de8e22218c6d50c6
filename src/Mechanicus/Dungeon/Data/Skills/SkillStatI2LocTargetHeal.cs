/*
 * Localizable description for a skill's heal amount at one target info index. It follows the same
 * lookup as the damage description, from the skill to SkillBehaviourTarget, to the info at index,
 * to its first value. It repeats that lookup inline in GetState and GetTerm, so every call reads
 * current data and nothing is cached. It has no damage type. A missing target behaviour, a failing
 * GetInfo or an empty value list gives NEUTRAL or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatI2LocTargetHeal : ILocalizable
    {
        #region > Statics & Constants

        #endregion
        #region > Streams & References

        private ISkill skill;

        [SerializeField]
        private int index;

        #endregion

        #region > Persistent Data

        #endregion
        #region > Cache Data

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatI2LocTargetHeal"/> with null values.
        /// </summary>
        public SkillStatI2LocTargetHeal() { }

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatI2LocTargetHeal"/> for the given target info index.
        /// </summary>
        public SkillStatI2LocTargetHeal(int index)
        {
            // The index selects the target info entry that both queries read.
            this.index = index;
        }

        #endregion
        #region > Public Methods

        /// <summary>
        /// Gets the state comparison.
        /// </summary>
        /// <returns>The state comparison.</returns>
        public SkillStat.STATE GetState()
        {
            SkillBehaviourTarget target = skill.Get<SkillBehaviourTarget>();
            if (target == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }

            SkillBehaviourTargetInfo info = null;
            // Exceptions from GetInfo are caught and reported as a neutral state.
            try
            {
                info = target.GetInfo(index);
            }
            catch (Exception)
            {
                return SkillStat.STATE.NEUTRAL;
            }

            IEnumerable<SkillBehaviourTargetInfoValue> values = ((ITargetResearcher)info).GetValues();
            if (values == null || !values.Any())
            {
                return SkillStat.STATE.NEUTRAL;
            }

            ValueRangeInt raw = values.First().GetRawValue();
            ValueRangeInt value = values.First().GetValue();

            // The comparison order makes any lowered bound a DEBUFF even if the other bound rose.
            // Raw 4-8 against 5-7 is DEBUFF, and raw 4-8 against 4-9 is BUFF.
            if (raw.Min > value.Min || raw.Max > value.Max)
            {
                return SkillStat.STATE.DEBUFF;
            }
            if (raw.Min < value.Min || raw.Max < value.Max)
            {
                return SkillStat.STATE.BUFF;
            }
            return SkillStat.STATE.NEUTRAL;
        }

        #endregion

        #region > Interface

        void ILocalizable.Initialize(object linkedObject)
        {
            // A linked object that is not an ISkill stores null here.
            skill = linkedObject as ISkill;
        }

        string ILocalizable.GetTerm()
        {
            SkillBehaviourTarget target = skill.Get<SkillBehaviourTarget>();
            if (target == null)
            {
                return string.Empty;
            }

            SkillBehaviourTargetInfo info = null;
            try
            {
                info = target.GetInfo(index);
            }
            catch (Exception)
            {
                return string.Empty;
            }

            IEnumerable<SkillBehaviourTargetInfoValue> values = ((ITargetResearcher)info).GetValues();
            if (values == null || !values.Any())
            {
                return string.Empty;
            }
            // Text of the first value's modified range; other values are ignored.
            return values.First().GetValue().GetText();
        }

        IEnumerable<I2LocParamValue> ILocalizable.GetParams()
        {
            yield break;
        }

        /// <summary>
        /// The plural value is always empty and cannot be set.
        /// </summary>
        string ILocalizable.ValueUseForPlural { get => string.Empty; set { } }

        #endregion
    }
}
