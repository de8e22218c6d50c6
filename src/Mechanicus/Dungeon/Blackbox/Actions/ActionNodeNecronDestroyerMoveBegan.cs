/*
 * Starts a Destroyer's move by queuing the Walk trigger and starting the node's move sound. The
 * Destroyer MoveEnded action stops the same sfxMoveEvent.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronDestroyerMoveBegan : ActionINodeSkillableMoveBegan
    {
        NodeNecronDestroyer node;

        public ActionNodeNecronDestroyerMoveBegan(NodeNecronDestroyer node) : base(node)
        {
            this.node = node;
        }

        /// <summary>
        /// The override does not call base.ManageSteps, so only the animation and the sound start
        /// are queued.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk, true));
            AppendStep(new StepFmodEventInstanceStart(node.sfxMoveEvent));
        }
    }
}
