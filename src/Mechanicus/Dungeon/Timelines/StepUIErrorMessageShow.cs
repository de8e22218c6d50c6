/*
 * Shows an error text through UIErrorMessage for a duration that defaults to 1.3 seconds.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIErrorMessageShow : Step
    {
        private string txtError;
        readonly float duration;

        public StepUIErrorMessageShow(string txtError, float duration = 1.3f)
        {
            this.txtError = txtError;
            this.duration = duration;
        }
        
        public override void Start()
        {
            // Only the UI is given the duration. Update returns true at once, so the step itself
            // does not last as long as the message.
            UIManager.GetUI<UIErrorMessage>().Show(txtError, duration);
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
