/*
 * Hides the control UI, the skills UI and the buff info UI, in that order, when the step starts.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsHide : StepWait
    {
        /// <summary>
        /// waitTime, which defaults to 0.5, is handed to the StepWait base.
        /// </summary>
        public StepUISkillsHide(float waitTime = 0.5f) : base(waitTime)
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIControl>().Hide();
            UIManager.GetUI<UISkills>().Hide();
            UIManager.GetUI<UIBuffInfoContainer>().Hide();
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
