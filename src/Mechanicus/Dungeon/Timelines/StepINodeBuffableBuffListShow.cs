/*
 * Timeline step that shows the buff list HUD of the buffable node held by the StepINodeBuffable
 * base, then reports completion on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepINodeBuffableBuffListShow : StepINodeBuffable
    {
        public StepINodeBuffableBuffListShow(INodeBuffable nodeBuffable) : base(nodeBuffable) { }

        public override void Start()
        {
            nodeBuffable.Get().Hud.GetHud<HUDBuffList>().Show();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
