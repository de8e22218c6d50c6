/*
 * Timeline step that shows a node's warning HUD in Start and reports completion on its first
 * Update; StepHUDINodeWarningHide is its counterpart.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeWarningShow : Step
    {
        INode node;
        public StepHUDINodeWarningShow(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDWarning>();
            hud.Show();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
