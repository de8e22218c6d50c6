/*
 * Disables skills in the skills UI when the step starts, for a set of skills given at
 * construction. Update returns true at once.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsDisable : Step
    {
        IEnumerable<ISkill> skills;

        /// <summary>
        /// The set defaults to null and is passed to Disable unchanged.
        /// </summary>
        public StepUISkillsDisable(IEnumerable<ISkill> skills = null)
        {
            this.skills = skills;
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().Disable(skills);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
