/*
 * Ends a Destroyer's move by queuing the Walk_End trigger and stopping the move sound instance
 * started when the move began.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronDestroyerMoveEnded : ActionINodeSkillableMoveEnded
    {
        NodeNecronDestroyer node;

        public ActionNodeNecronDestroyerMoveEnded(NodeNecronDestroyer node) : base(node)
        {
            this.node = node;
        }

        /// <summary>
        /// base.ManageSteps is skipped, so these two steps are the whole action.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_End, true));
            AppendStep(new StepFmodEventInstanceStop(node.sfxMoveEvent));
        }
    }
}
