/*
 * Hides the mouse info UI when the step starts. Update returns true on its first call, so the step
 * does not wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIMouseInfoHide : Step
    {
        public StepUIMouseInfoHide()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIMouseInfo>().Hide();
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
