/*
 * Stat line for a skill's critical value, built in Setup from a fixed name term and a critical
 * description object that also reports the state. It keeps the base defaults for AddPrefabStat and
 * the damage type.
 */
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatCritical : SkillStat
    {
        #region > Persistent Data

        private SkillStatI2LocCritical stat;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatCritical"/> with empty behaviour.
        /// </summary>
        public SkillStatCritical() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = new ZenveVik.I2Localization.I2LocItem("UI/SkillInfo_Critical");
            stat = new SkillStatI2LocCritical();
            setupedDescription = stat;
        }

        /// <summary>
        /// Before Initialize runs Setup there is no description object, so the state is neutral.
        /// </summary>
        public override SkillStat.STATE GetState()
        {
            if (stat == null)
            {
                return SkillStat.STATE.NEUTRAL;
            }
            return stat.GetState();
        }

        #endregion
    }
}
