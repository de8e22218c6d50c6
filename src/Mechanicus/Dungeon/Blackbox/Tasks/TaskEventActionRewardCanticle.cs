/*
 * Canticle reward that runs the base reward flow and queues a dialog step showing the canticle and
 * its progress. This class queues no action of its own, only that UI step.
 */
using System.Collections;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionRewardCanticle : TaskEventActionReward
    {
        private readonly Canticle canticle;
        private readonly int progress;

        public TaskEventActionRewardCanticle (DungeonEventDialogActionReward dialogAction, Canticle canticle, int progress) : base(dialogAction)
        {
            this.canticle = canticle;
            this.progress = progress;
        }

        public override IEnumerator Execute ()
        {
            yield return base.Execute();
            
            AppendStep(new StepUIDungeonEventDialogAddRewardCanticle(canticle, progress));
        }
    }
}
