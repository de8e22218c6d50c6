/*
 * Reports the state of a kill-all-enemies objective from the count of remaining enemies. Execute
 * does nothing, so the check runs only when GetState is called through the interface.
 */
using UnityEngine;
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Missions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleKillAllEnemiesCheckState : TaskBattleObjective<ObjectiveKillAllEnemies>, ITaskBattleObjectiveCheckState
    {
        public TaskBattleKillAllEnemiesCheckState(ObjectiveKillAllEnemies objective) : base(objective) { }

        public override IEnumerator Execute()
        {
            yield break;
        }

        Objective.STATE ITaskBattleObjectiveCheckState.GetState()
        {
            // Any surviving enemy keeps the objective in progress. An empty list means success.
            if (SearchBattleConstraints.GetRemainingEnemies().Count == 0)
            {
                return Objective.STATE.SUCCESS;
            }
            else
            {
                return Objective.STATE.IN_PROGRESS;
            }
        }
    }
}
