/*
 * Shows an error text in the middle error message UI for a duration that defaults to 1.3 seconds.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIErrorMessageMiddleShow : Step
    {
        private string txtError;
        readonly float duration;

        public StepUIErrorMessageMiddleShow(string txtError, float duration = 1.3f)
        {
            this.txtError = txtError;
            this.duration = duration;
        }
        
        public override void Start()
        {
            // Only the UI receives the duration. This step's Update returns true on its first call
            // and does not wait for the message.
            UIManager.GetUI<UIErrorMessageMiddle>().Show(txtError, duration);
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
