/*
 * Localizable description for a skill's damage at one target info index, reading the value live
 * from the skill's target behaviour on every query. ILocalizable.Initialize stores the linked
 * object as the skill. GetInfoValue then walks from the skill to SkillBehaviourTarget, to the info
 * at index, to that info's first value, and each query returns a neutral result when a step is
 * missing. GetTerm gives the current value's text, GetState compares it with the raw value, and
 * GetDamageType passes through the value's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatI2LocTargetDamage : ILocalizable
    {
        #region > Statics & Constants

        #endregion
        #region > Streams & References

        private ISkill skill;

        /// <summary>
        /// Selects which target info entry to read; it is set by the constructor or from serialized
        /// data and never changed by this class.
        /// </summary>
        [SerializeField]
        private int index;

        #endregion

        #region > Persistent Data

        #endregion
        #region > Cache Data

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatI2LocTargetDamage"/> with null values.
        /// </summary>
        public SkillStatI2LocTargetDamage() { }

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatI2LocTargetDamage"/> for the given target info index.
        /// </summary>
        public SkillStatI2LocTargetDamage(int index)
        {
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
            SkillBehaviourTargetInfoValue infoValue = GetInfoValue();
            if (infoValue == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }

            ValueRangeInt raw = infoValue.GetRawValue();
            ValueRangeInt value = infoValue.GetValue();

            // DEBUFF is tested first, so a mixed change counts as a debuff. Raw 3-5 against 2-6 is
            // DEBUFF, raw 3-5 against 4-6 is BUFF, and equal ranges are NEUTRAL.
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

        /// <summary>
        /// Gets the type of the damage.
        /// </summary>
        /// <returns>The damage type.</returns>
        public DamageConstant.DAMAGE_TYPE GetDamageType()
        {
            SkillBehaviourTargetInfoValue infoValue = GetInfoValue();
            if (infoValue == null)
            {
                return DamageConstant.DAMAGE_TYPE.NONE;
            }

            return infoValue.GetDamageType();
        }

        /// <summary>
        /// Gets the info value.
        /// </summary>
        /// <returns>The info value.</returns>
        private SkillBehaviourTargetInfoValue GetInfoValue()
        {
            if (skill == null)
            {
                return null;
            }

            SkillBehaviourTarget target = skill.Get<SkillBehaviourTarget>();
            if (target == null)
            {
                return null;
            }

            SkillBehaviourTargetInfo info = null;
            // Any exception thrown by GetInfo is swallowed and treated as no info.
            try
            {
                info = target.GetInfo(index);
            }
            catch (Exception)
            {
                return null;
            }

            IEnumerable<SkillBehaviourTargetInfoValue> values = ((ITargetResearcher)info).GetValues();
            if (values == null || !values.Any())
            {
                return null;
            }

            // Only the first value is used; later values in the sequence never affect the text or
            // the state.
            return values.First();
        }

        #endregion

        #region > Interface

        void ILocalizable.Initialize(object linkedObject)
        {
            // A linked object that is not an ISkill leaves skill null, which makes every query
            // return its neutral result.
            skill = linkedObject as ISkill;
        }

        /// <summary>
        /// Returns the text of the first value's modified range, or an empty string when the value
        /// cannot be resolved.
        /// </summary>
        string ILocalizable.GetTerm()
        {
            SkillBehaviourTargetInfoValue infoValue = GetInfoValue();
            if (infoValue == null)
            {
                return string.Empty;
            }

            return infoValue.GetValue().GetText();
        }

        IEnumerable<I2LocParamValue> ILocalizable.GetParams()
        {
            yield break;
        }

        /// <summary>
        /// Always empty; assignments are ignored.
        /// </summary>
        string ILocalizable.ValueUseForPlural { get => string.Empty; set { } }

        #endregion
    }
}
