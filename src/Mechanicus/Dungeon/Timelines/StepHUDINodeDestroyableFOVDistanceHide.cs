/*
 * Timeline step that hides the FOV distance HUD of a destroyable node in Start and reports
 * completion on its first Update. It reverses the show step, which sets the distance, the in-FOV
 * flag and the skills.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeDestroyableFOVDistanceHide : Step
    {
        private INodeDestroyable nodeDestroyable;

        public StepHUDINodeDestroyableFOVDistanceHide(INodeDestroyable nodeDestroyable)
        {
            this.nodeDestroyable = nodeDestroyable;
        }

        public override void Start()
        {
            var hud = nodeDestroyable.Get().Hud.GetHud<HUDFOVDistance>();
            hud.Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
