/*
 * Starts a heavy Destroyer's move: it queues the Walk trigger and starts the node's move sound
 * instance. The matching MoveEnded action stops that same sfxMoveEvent.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronDestroyerHeavyMoveBegan : ActionINodeSkillableMoveBegan
    {
        NodeNecronDestroyerHeavy node;

        public ActionNodeNecronDestroyerHeavyMoveBegan(NodeNecronDestroyerHeavy node) : base(node)
        {
            this.node = node;
        }

        /// <summary>
        /// base.ManageSteps is not called, so these two steps are all this override queues.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk, true));
            AppendStep(new StepFmodEventInstanceStart(node.sfxMoveEvent));
        }
    }
}
