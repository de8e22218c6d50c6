/*
 * Shows the UIMeta screen when the step starts. Update returns true on its first call, with no
 * wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIMetaShow : Step
    {
        public StepUIMetaShow()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIMeta>().Show();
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
