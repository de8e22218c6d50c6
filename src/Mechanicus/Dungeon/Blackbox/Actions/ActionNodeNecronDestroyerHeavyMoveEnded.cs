/*
 * Ends a heavy Destroyer's move: it queues the Walk_End trigger and stops the move sound instance
 * started by the MoveBegan action.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronDestroyerHeavyMoveEnded : ActionINodeSkillableMoveEnded
    {
        /// <summary>
        /// Typed reference to the heavy Destroyer, kept only to reach sfxMoveEvent.
        /// </summary>
        NodeNecronDestroyerHeavy kataphron;

        public ActionNodeNecronDestroyerHeavyMoveEnded(NodeNecronDestroyerHeavy kataphron): base(kataphron)
        {
            this.kataphron = kataphron;
        }

        /// <summary>
        /// base.ManageSteps is not called here, so only these two steps are added.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_End, true));
            AppendStep(new StepFmodEventInstanceStop(kataphron.sfxMoveEvent));
        }
    }
}
