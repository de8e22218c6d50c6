/*
 * Ends a move for a Tesla Immortal node. The base move-ended steps are queued first, then a step
 * that plays the Walk_End animation trigger is appended.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronImmortalTeslaMoveEnded : ActionINodeSkillableMoveEnded
    {
        #region CONSTRUCTORS

        public ActionNodeNecronImmortalTeslaMoveEnded(NodeNecronImmortalTesla nodeSkillable) : base(nodeSkillable){ }

        #endregion


        #region ACTIONS

        public override void ManageSteps()
        {
            base.ManageSteps();

            // Because it is appended after the base steps, the walk-end animation follows whatever
            // they queue.
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Walk_End, true));
        }

        #endregion
    }
}
