/*
 * Timeline step that returns a node's hoverable HUD to its unhovered state in Start and reports
 * completion on its first Update, reversing StepHUDINodeHover.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeUnHover : Step
    {
        private readonly INode node;

        public StepHUDINodeUnHover(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDHoverable>();
            hud.UnHover();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
