/*
 * Steps that show or hide a node's tactical-point bar, all completing on their first Update. The
 * collectable variant reads the value from the node, while the custom variant takes any value from
 * the caller, so a bar can be shown on a plain INode.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDTacticalPointBarHide : StepItem<INode>
    {
        public StepHUDTacticalPointBarHide(INode node) : base(node)
        {
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDTacticalPointBar>().Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
    
    public class StepHUDTacticalPointBarShow : StepItem<INodeTacticalPointCollectable>
    {
        private int value;

        public StepHUDTacticalPointBarShow(INodeTacticalPointCollectable node) : base(node)
        {
            // The tactical point count is read once, here at construction; if the node's points
            // change before the step starts, the bar still shows this earlier value.
            this.value = node.GetTacticalPoint();
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDTacticalPointBar>().Show(value);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }

    public class StepHUDTacticalPointBarShowCustom : StepItem<INode>
    {
        private int value;

        public StepHUDTacticalPointBarShowCustom(INode node, int value) : base(node)
        {
            this.value = value;
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDTacticalPointBar>().Show(value);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
