/*
 * Timeline step that has the life HUD of the wrapped destroyable node refresh from that same node,
 * then reports completion on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeDestroyableHealthRefresh : StepItem<INodeDestroyable>
    {
        public StepHUDINodeDestroyableHealthRefresh(INodeDestroyable nodeDestroyable) : base(nodeDestroyable) { }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDEntityLife>().Refresh(item);
        }

        public override bool Update(float deltaTime) { return true; }
        
        public override void End() {}
    }
}
