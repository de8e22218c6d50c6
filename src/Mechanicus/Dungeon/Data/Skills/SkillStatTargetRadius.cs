/*
 * Stat line for the area radius at one target info index. It reuses the range description, which
 * compares and formats only the area's maximum, and differs from SkillStatTargetRange only in its
 * name term. No colour source is created, so GetColor returns null.
 */
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatTargetRadius : SkillStat
    {
        #region > Streams & References

        [SerializeField]
        private int index;

        #endregion

        #region > Persistent Data

        private SkillStatI2LocTargetRange   stat;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatTargetRadius"/> with empty behaviour.
        /// </summary>
        public SkillStatTargetRadius() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = new ZenveVik.I2Localization.I2LocItem("UI/SkillInfo_Radius");
            stat = new SkillStatI2LocTargetRange(index);
            setupedDescription = stat;
        }

        /// <summary>
        /// Neutral until Initialize has run Setup and created the description.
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
