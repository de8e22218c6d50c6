/*
 * Timeline step that sets the regeneration display of a destroyable node's life HUD from a current
 * and a total value, then reports completion on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeDestroyableHealthSetRegeneratePercent : StepItem<INodeDestroyable>
    {
        /// <summary>
        /// Kept as a pair, for example 3 and 12, and passed on as such rather than as a ratio.
        /// </summary>
        private readonly float current;
        private readonly float total;

        public StepHUDINodeDestroyableHealthSetRegeneratePercent(INodeDestroyable nodeDestroyable, float current, float total) : base(nodeDestroyable)
        {
            this.current = current;
            this.total = total;
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDEntityLife>().SetPercentRegenerate(current, total);
        }

        public override bool Update(float deltaTime) { return true; }
        
        public override void End() {}
    }
}
