using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkipBattle : Task
    {
        public TaskSkipBattle() : base()
        {

        }

        public override IEnumerator Execute()
        {
            yield return Execute(new TaskBattleVictory());
        }
    }
}
