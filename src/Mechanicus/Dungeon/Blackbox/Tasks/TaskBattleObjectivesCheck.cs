/*
 * Checks the current battle objective and moves it through its lifecycle. An objective not yet
 * started gets a start effect, optionally shows its title, runs its start task and refreshes the
 * objectives UI. Then, if checking is enabled and the objective reports success, it gets a
 * complete effect. Its completion task and triggerable tasks run, and a new check with title
 * showing is executed.
 */
using System.Collections;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectivesCheck : Task
    {
        /// <summary>
        /// False limits the task to starting the objective: both the start task and the success
        /// check are skipped.
        /// </summary>
        private readonly bool checkObjective;
        private bool showTitle;

        public TaskBattleObjectivesCheck(bool checkObjective = true)
        {
            this.checkObjective = checkObjective;
        }

        public TaskBattleObjectivesCheck ShowTitle()
        {
            showTitle = true;
            return this;
        }

        public override IEnumerator Execute()
        {
            ObjectiveBattle objective = BattleManager.GetObjective();
            if (objective == null) yield break;

            if (!objective.Data.isStarted)
            {
                Apply(new GameEffectObjectiveStart(objective));

                if (showTitle)
                {
                    TaskBattleObjectiveTitleShow task = objective.GetTaskShowTitle();
                    if (task != null)
                    {
                        yield return Execute(task);
                    }
                }

                if (checkObjective)
                {
                    ITask task = objective.GetTaskStart();
                    if (task != null)
                    {
                        yield return Execute(task);
                    }
                }
                
                yield return Execute(new TaskBattleObjectivesRefresh());
            }

            if (!checkObjective)
            {
                yield break;
            }

            if (objective.GetState() == Objective.STATE.SUCCESS)
            {
                Apply(new GameEffectObjectiveComplete(objective));

                ITask task = objective.GetTaskComplete();
                if (task != null)
                {
                    yield return Execute(task);
                }
                
                yield return Execute(new TaskBattleObjectivesRefresh());
                // Waits for queued steps to drain before the triggerable tasks run.
                yield return WaitUntilTimelineEmpty.Default;

                foreach (ITaskTriggerable triggerableTask in objective.GetTriggerableTasks())
                {
                    yield return Execute(triggerableTask);
                }

                // The nested check reads BattleManager.GetObjective() again, so it acts on
                // whatever objective is current by then. If none is set, it returns at its null
                // check.
                yield return Execute(new TaskBattleObjectivesCheck().ShowTitle());
            }
        }
    }
}
