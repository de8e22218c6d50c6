/*
 * Timeline step that hides a node's text info HUD through Hide rather than ForceHide, in Start,
 * and reports completion on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeTextInfoHide : Step
    {
        INode node;
        public StepHUDINodeTextInfoHide(INode node) { this.node = node; }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDTextInfo>();
            hud.Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
