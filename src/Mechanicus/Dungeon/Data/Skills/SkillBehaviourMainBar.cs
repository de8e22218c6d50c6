/*
 * Skill behaviour that flags default equipment skills and chooses the colour used to show a
 * skill's use cost.
 */
using UnityEngine.Assertions;
using UnityEngine;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourMainBar : SkillBehaviour
    {
        #region > Persistent Data

        public bool                                     isDefaultEquipmentSkill = false;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourMainBar"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourMainBar() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        /// <summary>
        /// Starts from the no-cost colour and switches to the free-action colour for any behaviour
        /// type other than ACTION; a tactical point cost above zero overrides both. For example, a
        /// non-action skill costing 2 gets cognitionCost, while an action costing 0 keeps
        /// cognitionNoCost.
        /// </summary>
        public Color GetUseColor()
        {
            Color color = ColorConstant.cognitionNoCost;
            if (!skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.ACTION))
            {
                color = ColorConstant.freeActionUse;
            }
            SkillBehaviourTacticalPointCost cost = skill.Get<SkillBehaviourTacticalPointCost>();
            if (cost == null)
            {
                return color;
            }
            if (cost.GetCost() > 0)
            {
                color = ColorConstant.cognitionCost;
            }
            return color;
        }

        #endregion
    }
}
