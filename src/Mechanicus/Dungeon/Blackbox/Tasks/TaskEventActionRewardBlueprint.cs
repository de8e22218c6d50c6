/*
 * Reward that runs the base reward flow, then unlocks a blueprint for the mechanicus player and
 * shows it in the event dialog.
 */
using System.Collections;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionRewardBlueprint : TaskEventActionReward
    {
        private readonly Blueprint blueprint;

        public TaskEventActionRewardBlueprint (DungeonEventDialogActionReward dialogAction, Blueprint blueprint) : base(dialogAction)
        {
            this.blueprint = blueprint;
        }

        public override IEnumerator Execute ()
        {
            // A null blueprint ends the task before base.Execute, so neither the base flow, the
            // unlock nor the UI step runs.
            if (blueprint == null)
            {
                yield break;
            }

            yield return base.Execute();
            AddAction(new ActionNodePlayerUnlockBlueprint(DungeonManager.GetMechanicus(), blueprint));
            AppendStep(new StepUIDungeonEventDialogAddRewardBlueprint(blueprint));
        }
    }
}
