/*
 * Calls ShowAggroMeleeDisable on the skills UI when the step starts. Update returns true on its
 * first call, with no wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsAggroMeleeDisableShow : Step
    {
        public StepUISkillsAggroMeleeDisableShow()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().ShowAggroMeleeDisable();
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
