/*
 * Stat line for area damage at one target info index, matching the single-target damage stat
 * except for its name term. Setup creates a damage colour source and a damage description on the
 * same index. The description answers GetState and GetDamageType, which fall back to NEUTRAL or
 * NONE before Setup has run.
 */
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using Mechanicus.Data.Constants;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatTargetDamageArea : SkillStat
    {
        #region > Streams & References

        /// <summary>
        /// Target info entry shared by the colour source and the description; it is copied into
        /// both when Setup runs.
        /// </summary>
        [SerializeField]
        private int index;

        #endregion

        #region > Persistent Data

        private SkillStatI2LocTargetDamage stat;

        #endregion

        #region > Initialization

        /// <summary>
        /// Initialize a new instance of class <see cref="SkillStatTargetDamageArea"/> with empty behaviour.
        /// </summary>
        public SkillStatTargetDamageArea() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = new ZenveVik.I2Localization.I2LocItem("UI/SkillInfo_Damage_Area");
            setupedColor = new SkillStatColorTargetDamage(index);
            stat = new SkillStatI2LocTargetDamage(index);
            setupedDescription = stat;
        }

        public override SkillStat.STATE GetState()
        {
            if (stat == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }
            return stat.GetState();
        }

        public override DamageConstant.DAMAGE_TYPE GetDamageType()
        {
            if (stat == null)
            {
                return DamageConstant.DAMAGE_TYPE.NONE;
            }
            return stat.GetDamageType();
        }

        #endregion
    }
}
