/*
 * Ends a Flayed One's move by queuing the Walk_End trigger after the base class's steps.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronFlayedOneMoveEnded : ActionINodeSkillableMoveEnded
    {
        public ActionNodeNecronFlayedOneMoveEnded(NodeNecronFlayedOne nodeSkillable) : base(nodeSkillable)
        {
        }

        public override void ManageSteps()
        {
            // Base steps come first, so Walk_End is queued after them.
            base.ManageSteps();
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_End, true));
        }
    }
}
