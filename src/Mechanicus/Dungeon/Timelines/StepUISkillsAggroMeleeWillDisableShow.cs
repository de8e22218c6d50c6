/*
 * Calls ShowAggroMeleeWillDisable on the skills UI when the step starts. Update returns true on
 * its first call, with no wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsAggroMeleeWillDisableShow : Step
    {
        public StepUISkillsAggroMeleeWillDisableShow()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().ShowAggroMeleeWillDisable();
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
