/*
 * Start task for an objective that needs all units at a position: when run, it queues a grid-node
 * refresh action for each area trigger the objective returns.
 */
using System.Collections;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveGoToPositionAllUnitsStart : TaskBattleObjective<ObjectiveGoToPositionAllUnits>, ITaskBattleObjectiveStart
    {
        public TaskBattleObjectiveGoToPositionAllUnitsStart(ObjectiveGoToPositionAllUnits objective) : base(objective) { }

        /// <summary>
        /// This uses GetAreaTriggers, while the single-position start task uses only the remaining
        /// triggers.
        /// </summary>
        public override IEnumerator Execute()
        {
            foreach (IAreaTrigger areaTrigger in objective.GetAreaTriggers())
            {
                AddAction(new ActionIAreaTriggerRefreshGridNode(areaTrigger));
            }
            yield break;
        }
    }
}
