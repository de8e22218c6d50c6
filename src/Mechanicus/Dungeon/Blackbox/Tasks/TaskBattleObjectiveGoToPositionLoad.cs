/*
 * Load task for a go-to-position objective. It queues a grid-node refresh for the remaining area
 * triggers only, unlike the all-units variant, which refreshes every trigger.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Data.Missions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveGoToPositionLoad : TaskBattleObjective<ObjectiveGoToPosition>, ITaskBattleObjectiveLoad
    {
        public TaskBattleObjectiveGoToPositionLoad(ObjectiveGoToPosition objective) : base(objective) { }

        public override IEnumerator Execute()
        {
            foreach (var areaTrigger in objective.GetRemainingAreaTriggers())
            {
                AddAction(new ActionIAreaTriggerRefreshGridNode(areaTrigger));
            }
            yield break;
        }
    }
}
