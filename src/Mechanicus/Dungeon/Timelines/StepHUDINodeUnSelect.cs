/*
 * Timeline step that hides a node's selectable HUD in Start and reports completion on its first
 * Update, reversing StepHUDINodeSelect.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeUnSelect : Step
    {
        private readonly INode node;

        public StepHUDINodeUnSelect(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDSelectable>();
            hud.Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
