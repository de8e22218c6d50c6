/*
 * Starts the shine effect in the skills UI for a list of skills given at construction, once, when
 * the step begins.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsStartShining : Step
    {
        private readonly List<ISkill> skills;

        public StepUISkillsStartShining(List<ISkill> skills)
        {
            this.skills = skills;
        }
        
        public override void Start()
        {
            // The stored list is passed as is. Update returns true on its first call.
            UIManager.GetUI<UISkills>().StartShiningAllSkills(skills);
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
