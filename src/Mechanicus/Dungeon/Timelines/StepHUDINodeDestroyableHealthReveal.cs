/*
 * Timeline step that calls Reveal on the life HUD of the wrapped destroyable node in Start and
 * reports completion on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeDestroyableHealthReveal : StepItem<INodeDestroyable>
    {
        public StepHUDINodeDestroyableHealthReveal(INodeDestroyable nodeDestroyable) : base(nodeDestroyable) { }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDEntityLife>().Reveal();
        }

        public override bool Update(float deltaTime) { return true; }
        
        public override void End() {}
    }
}
