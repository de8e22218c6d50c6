/*
 * Skill behaviour computing the tactical point cost of using a skill from a serialized base cost
 * plus the owner's weapon cognition cost attribute.
 */
using UnityEngine.Assertions;
using UnityEngine;
using Mechanicus.Dungeon.Data.Attributes;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourTacticalPointCost : SkillBehaviour
    {
        #region > Persistent Data

        [SerializeField]
        [LabelText("Tactical Point Cost")]
        private int                                     tacticalPointCostMax        = 0;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourTacticalPointCost"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourTacticalPointCost() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        public int GetCost()
        {
            // The attribute is read under the skill's constraints and truncated to int. Clamp with
            // max equal to the value only lifts negatives to 0: base 2 plus -3 gives 0, and base 2
            // plus 1.7 gives 3.
            int cost = tacticalPointCostMax + (int)skill.GetSkillable().GetAttributes().GetValue<AttributeWeaponCognitionCost>(skill.GetConstraints());
            cost = Mathf.Clamp(cost, 0, cost);
            return cost;
        }

        #endregion
    }
}
