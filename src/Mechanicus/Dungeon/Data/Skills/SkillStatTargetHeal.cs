/*
 * Stat line for healing at one target info index. Setup creates the heal name, a heal colour
 * source and a heal description for the serialized index, and GetState defers to that description.
 * It does not override GetDamageType, so the base NONE applies.
 */
using ZenveVik.I2Localization;
using ZenveVik.Utils;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatTargetHeal : SkillStat
    {
        #region > Streams & References

        /// <summary>
        /// Read only in Setup, so changing it needs another Initialize to rebuild the colour source
        /// and the description.
        /// </summary>
        [SerializeField]
        private int index;

        #endregion

        #region > Persistent Data

        private SkillStatI2LocTargetHeal stat;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatTargetHeal"/> with empty behaviour.
        /// </summary>
        public SkillStatTargetHeal() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = new ZenveVik.I2Localization.I2LocItem("UI/SkillInfo_Heal");
            setupedColor = new SkillStatColorTargetHeal(index);
            stat = new SkillStatI2LocTargetHeal(index);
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
