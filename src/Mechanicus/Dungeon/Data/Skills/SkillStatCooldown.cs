/*
 * Stat line for a skill's cooldown. Setup creates a name item for the cooldown term and a cooldown
 * description object, which also supplies the state. The skill argument is not used here; the base
 * Initialize binds both objects to it afterwards.
 */
using ZenveVik.I2Localization;
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatCooldown : SkillStat
    {
        #region > Persistent Data

        private SkillStatI2LocCooldown  stat;

        #endregion

        #region > Initialization

        /// <summary>
        /// Initialize a new instance of class <see cref="SkillStatCooldown"/> with empty behaviour.
        /// </summary>
        public SkillStatCooldown() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = new I2LocItem("UI/SkillInfo_Cooldown");
            stat = new SkillStatI2LocCooldown();
            setupedDescription = stat;
        }

        /// <summary>
        /// Neutral until Setup has created the description object.
        /// </summary>
        public override SkillStat.STATE GetState()
        {
            if (stat == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }
            return stat.GetState();
        }

        public override bool AddPrefabStat()
        {
            return false;
        }

        #endregion
    }
}
