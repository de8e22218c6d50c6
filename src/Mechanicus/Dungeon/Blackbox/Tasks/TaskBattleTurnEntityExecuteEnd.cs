/*
 * Closes the current turn entity's turn. It clears input, waits for the timeline, notes the
 * current entity and runs an after-action global refresh. If an entity was current, it runs that
 * entity's end task when one exists and records an execute action for it. With or without an
 * entity, it then starts TaskBattleTurnEntityNext.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.Playables;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityExecuteEnd : Task
    {
        public TaskBattleTurnEntityExecuteEnd()
        {
        }

        public override IEnumerator Execute()
        {
            InputEvents.Clean();
            yield return WaitUntilTimelineEmpty.Default;
            // The entity is captured before the refresh, so the end task and execute action go to
            // the entity whose turn is ending.
            ITurnEntity current = BattleManager.TurnManager.GetCurrentTurnEntity();

            yield return Execute( new TaskBattleGlobalRefresh( TaskBattleGlobalRefresh.STATE.AFTER_ACTION ) );
            if ( current != null )
            {
                Task taskEnd = current.GetTaskEnd();
                if ( taskEnd != null )
                {
                    yield return Execute( taskEnd );
                }

                this.AddAction( new ActionTurnEntityExecute( BattleManager.TurnManager, current ) );
            }

            BlackboxManager.StartCleanTask( new TaskBattleTurnEntityNext() );
        }
    }
}
