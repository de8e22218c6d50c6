/*
 * Timeline step that hides the life HUD of the wrapped destroyable node in Start and reports
 * completion on its first Update, without waiting on the HUD.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeDestroyableHealthHide : StepItem<INodeDestroyable>
    {
        public StepHUDINodeDestroyableHealthHide(INodeDestroyable nodeDestroyable) : base(nodeDestroyable) { }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDEntityLife>().Hide();
        }

        public override bool Update(float deltaTime) { return true; }
        
        public override void End() {}
    }
}
