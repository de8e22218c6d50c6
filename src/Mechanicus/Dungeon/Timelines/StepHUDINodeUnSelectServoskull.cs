/*
 * Timeline step that hides a node's servoskull selection HUD and reports completion on its first
 * Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeUnSelectServoskull : Step
    {
        private readonly INode node;

        public StepHUDINodeUnSelectServoskull(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDSelectableServoskull>();
            // Nodes without this HUD are skipped, matching the servoskull select step.
            if (hud != null)
            {
                hud.Hide();
            }
        }

        public override bool Update(float deltaTime) { return true; }
        
        public override void End() {}
    }
}
