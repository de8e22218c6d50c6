/*
 * Stat line for an owner buff's aggro range. Setup builds a name item on the same range term used
 * by SkillStatTargetRange, plus a dedicated description object that also supplies the state. The
 * skill passed to Setup is not used; the base Initialize binds both objects afterwards.
 */
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Dungeon.Data.Attributes;
using Sirenix.OdinInspector;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatOwnerBuffAggroRange : SkillStat
    {
        #region > Persistent Data

        private SkillStatI2LocOwnerBuffAggroRange   stat;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatOwnerBuffAggroRange"/> with empty behaviour.
        /// </summary>
        public SkillStatOwnerBuffAggroRange() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = new I2LocItem("UI/SkillInfo_Range");
            stat = new SkillStatI2LocOwnerBuffAggroRange();
            setupedDescription = stat;
        }

        /// <summary>
        /// Neutral until Setup has run.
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
