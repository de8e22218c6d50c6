/*
 * Stat line for range at one target info index, built on the same range description as the radius
 * stat but labelled with the range term. It sets no colour, and its state follows the
 * description's comparison of the raw and modified maximum range.
 */
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatTargetRange : SkillStat
    {
        #region > Streams & References

        /// <summary>
        /// Passed to the description in Setup; later changes apply only after the next Initialize.
        /// </summary>
        [SerializeField]
        private int index;

        #endregion

        #region > Persistent Data

        private SkillStatI2LocTargetRange stat;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatTargetRange"/> with empty behaviour.
        /// </summary>
        public SkillStatTargetRange() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = new ZenveVik.I2Localization.I2LocItem("UI/SkillInfo_Range");
            stat = new SkillStatI2LocTargetRange(index);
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

        #endregion
    }
}
