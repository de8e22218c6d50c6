/*
 * Hides the dungeon dialog story UI when the step starts. Update returns true on its first call,
 * so the step adds no wait.
 */
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIStoryMainHide : Step
    {
        public StepUIStoryMainHide()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIDungeonDialogStoryManager>().Hide();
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
