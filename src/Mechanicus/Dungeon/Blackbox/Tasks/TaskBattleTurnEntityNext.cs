/*
 * Advances to the next turn entity unless the battle is over. TaskBattleCheckEnd is built with
 * Next, and a true end flag makes Next stop the chain. Otherwise Next begins either the override
 * entity or the turn manager's next entity. It then executes whatever entity is now current.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityNext : Task
    {
        /// <summary>
        /// Null means the turn manager's next entity is used. A non-null value forces that specific
        /// entity's turn.
        /// </summary>
        private readonly ITurnEntity overrideEntity;

        public TaskBattleTurnEntityNext( ITurnEntity overrideEntity = null )
        {
            this.overrideEntity = overrideEntity;
        }

        public override IEnumerator Execute()
        {
            yield return Execute( new TaskBattleCheckEnd( Next ) );
        }

        private IEnumerator Next( bool end )
        {
            if ( end )
            {
                yield break;
            }

            ITurnEntity nextEntity = this.overrideEntity;
            if ( nextEntity == null )
            {
                nextEntity = BattleManager.TurnManager.GetNextTurnEntity();
            }

            yield return Execute( new TaskBattleTurnEntityExecuteBegin( nextEntity ) );
            yield return Execute( new TaskBattleTurnEntityExecuteCurrent() );
        }
    }
}
