/*
 * Refreshes the dungeon mission's objectives and queues a UI refresh for each one. The mission
 * passed to the constructor only acts as a guard: when it is null nothing runs, but the objectives
 * themselves are read from DungeonManager.mission.
 */
using System.Collections;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskDungeonObjectivesRefresh : Task
    {
        private Mission mission;
        public TaskDungeonObjectivesRefresh (Mission mission) 
        {
            this.mission = mission;
        }

        public override IEnumerator Execute ()
        {
            if (mission == null)
            {
                yield break;
            }
            
            foreach (ObjectiveDungeon objective in DungeonManager.mission.GetObjectives())
            {
                yield return RefreshObjective(objective);
            }
        }

        private IEnumerator RefreshObjective (ObjectiveDungeon objective)
        {
            if (objective == null)
            {
                yield break;
            }
            
            // This is an exact type match, so subclasses of Objective_COGNITION_TAKEN are not
            // updated; the max is set to the cognition points collected in the save's game stats.
            if (objective.GetType() == typeof(Objective_COGNITION_TAKEN))
            {
                (objective as Objective_COGNITION_TAKEN).SetMax(SaveManager.Get().dataArk.gameStats.cpCollected);
            }

            // Queued once per non-null objective, so N objectives give N refresh steps.
            AppendStep(new StepUIObjectivesRefreshMission());
        }
    }
}
