/*
 * Starts a move for a Tesla Immortal node. The base move-began steps are queued first, then a step
 * that plays the Walk animation trigger is appended.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronImmortalTeslaMoveBegan : ActionINodeSkillableMoveBegan
    {
        #region CONSTRUCTORS

        public ActionNodeNecronImmortalTeslaMoveBegan(NodeNecronImmortalTesla nodeSkillable) : base(nodeSkillable){ }

        #endregion


        #region ACTIONS

        public override void ManageSteps()
        {
            base.ManageSteps();

            // This step is queued after the base steps, not before them.
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Walk, true));
        }

        #endregion
    }
}
