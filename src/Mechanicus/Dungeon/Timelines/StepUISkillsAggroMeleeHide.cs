/*
 * Calls HideAggroMelee on the skills UI when the step starts. Update returns true on its first
 * call, so the step adds no wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsAggroMeleeHide : Step
    {
        public StepUISkillsAggroMeleeHide()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().HideAggroMelee();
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
