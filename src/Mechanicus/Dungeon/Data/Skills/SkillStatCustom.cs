/*
 * Stat line whose name, description and colour come straight from serialized fields. Setup assigns
 * those same instances to the base fields, so Initialize binds the serialized objects themselves
 * to the skill. Its state is always neutral.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.UI;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatCustom : SkillStat
    {
        #region > Persistent Data

        [SerializeField]
        private ILocalizable    name;
        [SerializeField]
        private ILocalizable    description;
        [SerializeField]
        private ISkillStatColorable  color;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillStatCustom"/> with empty behaviour.
        /// </summary>
        public SkillStatCustom() { }

        #endregion

        #region > Public Method

        protected override void Setup(ISkill skill)
        {
            setupedName = name;
            setupedDescription = description;
            setupedColor = color;
        }

        /// <summary>
        /// No comparison is made, so BUFF and DEBUFF are never reported.
        /// </summary>
        public override SkillStat.STATE GetState()
        {
            return SkillStat.STATE.NEUTRAL;
        }

        #endregion
    }
}
