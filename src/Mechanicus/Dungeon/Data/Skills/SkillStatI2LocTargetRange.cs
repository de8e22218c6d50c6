/*
 * Localizable description for the area range of the target info at one index. GetState compares
 * only the upper bounds of the raw and modified ranges, and GetTerm formats the localized range
 * string with the modified maximum, so a change to the minimum never shows. Both methods look up
 * SkillBehaviourTarget and GetInfo afresh on every call. A missing behaviour or an exception from
 * GetInfo becomes NEUTRAL or an empty string.
 */
using System;
using System.Collections.Generic;
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatI2LocTargetRange : ILocalizable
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
        /// Constructs a new instance of <see cref="SkillStatI2LocTargetRange"/> with null values.
        /// </summary>
        public SkillStatI2LocTargetRange() { }

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatI2LocTargetRange"/> for the given target info index.
        /// </summary>
        public SkillStatI2LocTargetRange(int index)
        {
            // Index of the target info whose area range this entry reads.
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
            try
            {
                info = target.GetInfo(index);
            }
            catch (Exception)
            {
                return SkillStat.STATE.NEUTRAL;
            }

            ValueRangeFloat raw = info.GetAreaRange().GetRawRange();
            ValueRangeFloat value = info.GetAreaRange().GetRange();

            // Compares the upper bound only: a raw max of 5 against a modified max of 3 is DEBUFF,
            // against 7 is BUFF, and equal maxima are NEUTRAL whatever the minimum does.
            if (raw.Max > value.Max)
            {
                return SkillStat.STATE.DEBUFF;
            }
            if (raw.Max < value.Max)
            {
                return SkillStat.STATE.BUFF;
            }
            return SkillStat.STATE.NEUTRAL;
        }

        #endregion

        #region > Interface

        void ILocalizable.Initialize(object linkedObject)
        {
            // Stores the linked object if it is an ISkill, otherwise null.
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

            // The modified maximum is the only format argument; ScriptLocalization supplies the
            // translated template.
            return I2LocalizationManager.Format(ScriptLocalization.UI.SkillInfoRange, new object[] { info.GetAreaRange().GetRange().Max });
        }

        IEnumerable<I2LocParamValue> ILocalizable.GetParams()
        {
            yield break;
        }

        /// <summary>
        /// Always empty; the setter discards values.
        /// </summary>
        string ILocalizable.ValueUseForPlural { get => string.Empty; set { } }

        #endregion
    }
}
