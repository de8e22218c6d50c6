/*
 * Hides the UIMeta screen when the step starts. Update returns true on its first call, with no
 * wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIMetaHide : Step
    {
        public StepUIMetaHide()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIMeta>().Hide();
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
