/*
 * Ends a servoskull move by stopping the move sound instance that ActionNodeServoskullMoveBegan
 * starts, with 1.5 passed to the stop step.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeServoskullMoveEnded : ActionINodeSkillableMoveEnded
    {
        private NodeServoskull nodeServoskull;

        /// <summary>
        /// Node ended bound to servitor
        /// </summary>
        /// <param name="nodeServoskull"></param>
        public ActionNodeServoskullMoveEnded(NodeServoskull nodeServoskull) : base(nodeServoskull)
        {
            this.nodeServoskull = nodeServoskull;
        }

        public override void ManageGameEffects()
        {
        }

        /// <summary>
        /// Does not call the base, so only the sound stop is queued and no inherited end-of-move
        /// steps run.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepFmodEventInstanceStop(nodeServoskull.sfxMoveEvent, 1.5f));
        }
    }
}
