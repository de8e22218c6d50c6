/*
 * Calls Disable on the UIMeta screen when the step starts. Update returns true on its first call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIMetaDisable : Step
    {
        public StepUIMetaDisable()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIMeta>().Disable();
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
