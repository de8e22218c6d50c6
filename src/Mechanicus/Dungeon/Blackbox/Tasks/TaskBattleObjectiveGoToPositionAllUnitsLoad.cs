/*
 * Load task for a go-to-position objective that needs all units. It queues a grid-node refresh
 * action for every area trigger of the objective, then returns at once.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Data.Missions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveGoToPositionAllUnitsLoad : TaskBattleObjective<ObjectiveGoToPositionAllUnits>, ITaskBattleObjectiveLoad
    {
        public TaskBattleObjectiveGoToPositionAllUnitsLoad(ObjectiveGoToPositionAllUnits objective) : base(objective) { }

        public override IEnumerator Execute()
        {
            foreach (var areaTrigger in objective.GetAreaTriggers())
            {
                AddAction(new ActionIAreaTriggerRefreshGridNode(areaTrigger));
            }
            yield break;
        }
    }
}
