/*
 * Hides the skill info container when the step starts. Update returns true on its first call, so
 * the step adds no wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillInfoHide : Step
    {
        public StepUISkillInfoHide()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkillInfoContainer>().Hide();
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
