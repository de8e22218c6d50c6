/*
 * Timeline step that hides a node's aim target HUD in Start and reports completion on its first
 * Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeUnAimTarget : Step
    {
        private readonly INode node;

        public StepHUDINodeUnAimTarget(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDAimTarget>();
            // A node without the HUD gets a log message instead of an exception, and the step
            // still completes.
            if (hud == null)
            {
                Debug.Log("Missing HUDAimTarget Component on node: " + node);
                return;
            }
            hud.Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
