/*
 * Timeline step that clears the noosphere highlight HUD by showing it with a null node set, then
 * reports completion immediately.
 */
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDGridHighlightedNodeInNoosphereHide : Step
    {
        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDGridHighlightedNodeInNoosphere>().Show(null);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
