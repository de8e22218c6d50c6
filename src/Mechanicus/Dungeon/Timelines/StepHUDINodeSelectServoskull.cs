/*
 * Timeline step that shows a node's servoskull selection HUD and reports completion on its first
 * Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeSelectServoskull : Step
    {
        private readonly INode node;

        public StepHUDINodeSelectServoskull(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDSelectableServoskull>();
            // Nodes without this HUD are skipped quietly, so the step can run on any node.
            if(hud != null)
            {
                hud.Show();
            }
        }

        public override bool Update(float deltaTime) { return true; }
        
        public override void End() {}
    }
}
