/*
 * Timeline step that hides the world cover HUD in Start and reports completion on its first
 * Update, so the timeline does not wait.
 */
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDCoverHide : Step
    {
        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDCover>().Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
