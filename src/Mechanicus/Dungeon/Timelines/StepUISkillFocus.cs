/*
 * Focuses one skill in the skills UI when the step starts. The skill is held by the StepItem base
 * as item, and Update returns true at once.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillFocus : StepItem<ISkill>
    {
        public StepUISkillFocus(ISkill skill) : base(skill)
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().Focus(item);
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
