/*
 * Start task for a survive objective: when run, it stores the turn manager's current turn number
 * in the objective data's startFullTurnSurvive field, then ends at once.
 */
using System.Collections;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectiveSurviveStart : TaskBattleObjective<ObjectiveSurvive>, ITaskBattleObjectiveStart
    {
        public TaskBattleObjectiveSurviveStart(ObjectiveSurvive objective) : base(objective) { }

        public override IEnumerator Execute()
        {
            objective.Data.startFullTurnSurvive = BattleManager.TurnManager.GetTurnNumber();
            yield break;
        }
    }
}
