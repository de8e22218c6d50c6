/*
 * Timeline step that calls ForceHide on a node's text info HUD and reports completion on its first
 * Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeTextInfoForceHide : Step
    {
        INode node;
        public StepHUDINodeTextInfoForceHide(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDTextInfo>();
            // Nodes without a text info HUD are skipped, so this step can run on any node.
            if (hud != null)
            {
                hud.ForceHide();
            }
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
