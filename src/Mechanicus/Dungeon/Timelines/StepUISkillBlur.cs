/*
 * Calls Blur on the skills UI when the step starts. Update returns true on its first call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillBlur : Step
    {
        public StepUISkillBlur()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().Blur();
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
