/*
 * Reward that first runs the base reward flow, then adds blackstoneCollected to the mechanicus
 * player and queues a dialog step that shows the amount.
 */
using System.Collections;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionRewardBlackstone : TaskEventActionReward
    {
        /// <summary>
        /// Set once in the constructor; the same value feeds both the resource action and the UI
        /// step.
        /// </summary>
        public int blackstoneCollected;

        public TaskEventActionRewardBlackstone (DungeonEventDialogActionReward dialogAction, int blackstoneCollected) : base(dialogAction)
        {
            this.blackstoneCollected = blackstoneCollected;
        }

        public override IEnumerator Execute ()
        {
            yield return base.Execute();

            AddAction(new ActionNodePlayerResourceBlackstoneAdd(DungeonManager.GetMechanicus(), blackstoneCollected, Vector3.zero, false));
            
            AppendStep(new StepUIDungeonEventDialogAddRewardBlackstone(blackstoneCollected));
        }
    }
}
