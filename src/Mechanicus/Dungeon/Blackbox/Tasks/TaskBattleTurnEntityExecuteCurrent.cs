/*
 * Runs the current turn entity's main task, taken from the turn manager once queued timeline steps
 * finish. When there is no current entity, or the entity returns no task, the turn is closed at
 * once through TaskBattleTurnEntityExecuteEnd.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityExecuteCurrent : Task
    {
        public override IEnumerator Execute()
        {
            yield return WaitUntilTimelineEmpty.Default;
            
            ITurnEntity current = BattleManager.TurnManager.GetCurrentTurnEntity();
            if ( current == null )
            {
                yield return Execute( new TaskBattleTurnEntityExecuteEnd() );
                yield break;
            }
            Task task = current.GetTask();
            if ( task != null )
            {
                yield return Execute( task );
            }
            else
            {
                yield return Execute( new TaskBattleTurnEntityExecuteEnd() );
            }
        }
    }
}
