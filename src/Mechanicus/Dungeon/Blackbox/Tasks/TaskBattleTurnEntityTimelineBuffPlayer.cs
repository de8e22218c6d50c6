/*
 * Expires a player-wide timeline buff. When CanExecute(0) passes, it removes the entity's buff
 * from the player of the entity's faction. It then drops the entity from the turn order and starts
 * TaskBattleTurnEntityNext.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityTimelineBuffPlayer : Task
    {
        private readonly TurnEntityTimelineBuffPlayer turnEntity;

        public TaskBattleTurnEntityTimelineBuffPlayer( TurnEntityTimelineBuffPlayer turnEntity )
        {
            this.turnEntity = turnEntity;
        }

        public override IEnumerator Execute()
        {
            // A false CanExecute(0) ends the task with no buff removal, no removal from the turn
            // order and no turn advance.
            if ( !((ITurnEntity)this.turnEntity).CanExecute(0) )
            {
                yield break;
            }

            yield return Execute( new TaskNodePlayerBuffRemove( DungeonManager.GetPlayer( this.turnEntity.faction )
                                                              , this.turnEntity.buff ) );
            // The entity is removed only after the player buff removal task has run, so it leaves
            // the turn order once its effect is gone.
            this.AddAction( new ActionTurnEntityRemoveTurnEntity( BattleManager.TurnManager, this.turnEntity ) );
            BlackboxManager.StartCleanTask( new TaskBattleTurnEntityNext() );
        }
    }
}
