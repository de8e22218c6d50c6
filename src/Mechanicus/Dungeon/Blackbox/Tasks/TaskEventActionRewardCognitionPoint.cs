/*
 * Adds or removes cognition points as an event reward, then shows the amount in the dialog.
 */
using System.Collections;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionRewardCognitionPoint : TaskEventActionReward
    {
        public int pointCollected;

        public TYPE type;

        public TaskEventActionRewardCognitionPoint (DungeonEventDialogActionReward dialogAction, int pointCollected, TYPE type) : base(dialogAction)
        {
            this.pointCollected = pointCollected;
            this.type = type;
        }

        public override IEnumerator Execute ()
        {
            yield return base.Execute();
            switch (type)
            {
                // ADD runs the add task with the full requested amount, with no clamping.
                case TYPE.ADD:
                    yield return Execute(new TaskNodePlayerTacticalPointAdd(DungeonManager.GetMechanicus(), pointCollected));
                    break;

                default:
                    // Every other type spends points, clamped to what the player holds. For
                    // example, 5 requested with 3 held spends 3, and the clamped value overwrites
                    // pointCollected, so the UI step shows 3.
                    pointCollected = Mathf.Clamp(pointCollected, 0, DungeonManager.GetMechanicus().data.tacticalPoint);
                    AddAction(new ActionNodePlayerTacticalPointSpend(DungeonManager.GetMechanicus(), null, pointCollected, true));
                    break;
            }

            // The second argument marks subtraction only for TYPE.SUBSTRACT.
            AppendStep(new StepUIDungeonEventDialogAddRewardCognition(pointCollected, type == TYPE.SUBSTRACT));
        }
    }
}
