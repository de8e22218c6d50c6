/*
 * Shows the full info for one skill in the skill info container when the step starts.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillInfoShow : Step
    {
        ISkill skill;

        public StepUISkillInfoShow(ISkill skill)
        {
            this.skill = skill;
        }
        
        public override void Start()
        {
            // The skill is stored at construction. Update returns true right after this call.
            UIManager.GetUI<UISkillInfoContainer>().ShowFull(skill);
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
