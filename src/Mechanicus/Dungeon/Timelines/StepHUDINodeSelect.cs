/*
 * Timeline step that shows a node's selectable HUD in Start and reports completion on its first
 * Update; StepHUDINodeUnSelect hides it again.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeSelect : Step
    {
        private readonly INode node;

        public StepHUDINodeSelect(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDSelectable>();
            hud.Show();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
