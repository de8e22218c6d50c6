/*
 * Timeline steps for a skill-using node's HUD: a tactical-point gain popup and the opportunity
 * marker. The gain step fetches its widget in Start and then lets the widget's own Update decide
 * when the step is over, so Start must run before Update. The opportunity steps show or hide the
 * marker and finish at once.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDGainTacticalPoint : StepItem<INodeSkillable>
    {
        private readonly int number;
        private HUDTacticalPointGain hud;
        
        public StepHUDGainTacticalPoint(INodeSkillable node, int number) : base(node)
        {
            this.number = number;
        }

        public override void Start()
        {
            hud = item.Get().Hud.GetHud<HUDTacticalPointGain>();
            hud.Show(number);
        }

        public override bool Update(float deltaTime)
        {
            // If the base step already reports completion, the popup is not polled; otherwise the
            // step lasts until hud.Update() returns true.
            if(base.Update(deltaTime)) return true;

            return hud.Update();
        }

        public override void End()
        {
        }
    }
    
    public class StepHUDOpportunityHide : StepItem<INodeSkillable>
    {
        public StepHUDOpportunityHide(INodeSkillable node) : base(node)
        {
        }

        public override void Start()
        {
            var hud = item.Get().Hud.GetHud<HUDOpportunity>();
            hud.Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }

    public class StepHUDOpportunityShow : StepItem<INodeSkillable>
    {
        public StepHUDOpportunityShow(INodeSkillable node) : base(node)
        {
        }

        public override void Start()
        {
            var hud = item.Get().Hud.GetHud<HUDOpportunity>();
            hud.Show();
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
