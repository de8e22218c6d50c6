/*
 * Calls RefreshSkills on the skills UI when the step starts. Update returns true on its first
 * call, with no wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsRefreshSkills : Step
    {
        public StepUISkillsRefreshSkills()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().RefreshSkills();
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
