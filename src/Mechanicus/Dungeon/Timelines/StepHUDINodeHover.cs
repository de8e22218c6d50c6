/*
 * Timeline step that puts a node's hoverable HUD into its hovered state in Start and reports
 * completion on its first Update; StepHUDINodeUnHover reverses it.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeHover : Step
    {
        private readonly INode node;

        public StepHUDINodeHover(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDHoverable>();
            hud.Hover();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
