/*
 * Start task for a go-to-position objective: when run, it queues a grid-node refresh action for
 * each area trigger the objective still reports as remaining.
 */
using System.Collections;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveGoToPositionStart : TaskBattleObjective<ObjectiveGoToPosition>, ITaskBattleObjectiveStart
    {
        public TaskBattleObjectiveGoToPositionStart(ObjectiveGoToPosition objective) : base(objective) { }

        /// <summary>
        /// If no triggers remain, no action is added and the task ends at once.
        /// </summary>
        public override IEnumerator Execute()
        {
            foreach (IAreaTrigger areaTrigger in objective.GetRemainingAreaTriggers())
            {
                AddAction(new ActionIAreaTriggerRefreshGridNode(areaTrigger));
            }
            yield break;
        }
    }
}
