/*
 * Timeline step that hides a node's warning HUD in Start and reports completion on its first
 * Update; StepHUDINodeWarningShow is its counterpart.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeWarningHide : Step
    {
        INode node;
        public StepHUDINodeWarningHide(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDWarning>();
            hud.Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
