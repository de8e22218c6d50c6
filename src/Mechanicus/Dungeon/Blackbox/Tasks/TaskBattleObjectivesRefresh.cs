/*
 * Appends one step that refreshes the battle objectives UI, and adds nothing else.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleObjectivesRefresh : Task
    {
        public TaskBattleObjectivesRefresh() { }

        public override IEnumerator Execute()
        {
            AppendStep(new StepUIObjectivesRefreshBattle());
            yield break;
        }
    }
}
