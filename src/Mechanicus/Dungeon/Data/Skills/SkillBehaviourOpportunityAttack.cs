using UnityEngine.Assertions;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    /// <summary>
    /// Carries no data; its presence on a skill acts as a marker.
    /// </summary>
    public class SkillBehaviourOpportunityAttack : SkillBehaviour
    {
        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourOpportunityAttack"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourOpportunityAttack() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        #endregion
    }
}
