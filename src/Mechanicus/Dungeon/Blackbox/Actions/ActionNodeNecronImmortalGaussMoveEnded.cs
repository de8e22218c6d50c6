/*
 * Ends a move for a Gauss Immortal node. It runs the base skillable move-ended steps first, then
 * appends a step that plays the Walk_End animation trigger on the node.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronImmortalGaussMoveEnded : ActionINodeSkillableMoveEnded
    {
        #region CONSTRUCTORS

        public ActionNodeNecronImmortalGaussMoveEnded(NodeNecronImmortalGauss nodeSkillable) : base(nodeSkillable){ }

        #endregion


        #region ACTIONS

        public override void ManageSteps()
        {
            base.ManageSteps();

            // This is appended after the base steps, so the walk-end animation follows anything
            // they queue.
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Walk_End, true));
        }

        #endregion
    }
}
