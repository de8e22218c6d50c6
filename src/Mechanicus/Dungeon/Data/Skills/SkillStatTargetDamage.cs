/*
 * Stat line for the damage dealt at one target info index. Setup builds the damage name, a damage
 * colour source and a damage description, all for the same serialized index. The description also
 * answers GetState and GetDamageType. Each Initialize call builds fresh objects, so a changed
 * index takes effect only after Initialize runs again.
 */
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using Mechanicus.Data.Constants;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatTargetDamage : SkillStat
    {
        #region > Streams & References

        [SerializeField]
        private int index;

        #endregion

        #region > Persistent Data

        private SkillStatI2LocTargetDamage stat;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatTargetDamage"/> with empty behaviour.
        /// </summary>
        public SkillStatTargetDamage() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = new ZenveVik.I2Localization.I2LocItem("UI/SkillInfo_Damage");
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

        /// <summary>
        /// Overrides the base NONE with the damage type of the target value; the result is still
        /// NONE before Setup.
        /// </summary>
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
