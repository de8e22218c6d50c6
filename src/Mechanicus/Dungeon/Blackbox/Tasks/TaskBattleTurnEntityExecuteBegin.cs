/*
 * Starts a turn entity's turn. It clears pending input and waits for queued timeline steps to
 * finish. Then it runs an after-action global refresh and records the entity as the turn manager's
 * current one through an action. Last, it runs the entity's own begin task if it returns one.
 */
using System.Collections;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.Playables;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityExecuteBegin : TaskItem<ITurnEntity>
    {
        public TaskBattleTurnEntityExecuteBegin( [NotNull] ITurnEntity turnEntity )
            : base( turnEntity )
        {
        }

        public override IEnumerator Execute()
        {
            InputEvents.Clean();

            yield return WaitUntilTimelineEmpty.Default;
            yield return Execute( new TaskBattleGlobalRefresh( TaskBattleGlobalRefresh.STATE.AFTER_ACTION ) );
            // This must happen before TaskBattleTurnEntityExecuteCurrent runs, because that task
            // reads GetCurrentTurnEntity to choose what to execute.
            this.AddAction( new ActionTurnEntitySet( BattleManager.TurnManager, this.item ) );

            Task taskBegin = this.item.GetTaskBegin();
            if ( taskBegin != null )
            {
                yield return Execute( taskBegin );
            }
        }
    }
}
