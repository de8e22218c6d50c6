/*
 * Timeline step that hides the buff list HUD of the buffable node held by the StepINodeBuffable
 * base, then reports completion on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepINodeBuffableBuffListHide : StepINodeBuffable
    {
        public StepINodeBuffableBuffListHide(INodeBuffable nodeBuffable) : base(nodeBuffable) { }

        public override void Start()
        {
            nodeBuffable.Get().Hud.GetHud<HUDBuffList>().Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
