/*
 * Stops the shine on all skills in the skills UI when the step starts, as the counterpart of
 * StepUISkillsStartShining.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsStopShining : Step
    {
        public StepUISkillsStopShining()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().StopShiningAllSkills();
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
