/*
 * Refreshes the skill info container once when the step starts. Update returns true on its first
 * call, so the step adds no wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillInfoRefresh : Step
    {
        public StepUISkillInfoRefresh()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkillInfoContainer>().Refresh();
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
