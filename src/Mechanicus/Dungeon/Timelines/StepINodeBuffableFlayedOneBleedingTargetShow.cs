/*
 * Timeline step that shows the HUDFlayedOneBleedingTarget marker on the buffable node held by the
 * StepINodeBuffable base, acting once in Start and reporting completion on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepINodeBuffableFlayedOneBleedingTargetShow : StepINodeBuffable
    {
        public StepINodeBuffableFlayedOneBleedingTargetShow(INodeBuffable nodeBuffable) : base(nodeBuffable) { }

        public override void Start()
        {
            nodeBuffable.Get().Hud.GetHud<HUDFlayedOneBleedingTarget>().Show();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
