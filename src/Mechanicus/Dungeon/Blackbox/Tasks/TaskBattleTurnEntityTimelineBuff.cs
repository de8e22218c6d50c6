/*
 * Expires a timeline buff held by a turn entity. When CanExecute(0) passes, it removes this
 * entity's buff instance from the buffed node. It then drops the entity from the turn order and
 * starts TaskBattleTurnEntityNext.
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
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityTimelineBuff : Task
    {
        private readonly TurnEntityTimelineBuff turnEntity;

        public TaskBattleTurnEntityTimelineBuff( TurnEntityTimelineBuff turnEntity )
        {
            this.turnEntity = turnEntity;
        }

        public override IEnumerator Execute()
        {
            // When CanExecute(0) is false, the task ends without removing the entity from the turn
            // order and without starting the next turn.
            if ( !((ITurnEntity)this.turnEntity).CanExecute(0) )
            {
                yield break;
            }

            // If the buffed node is gone there is nothing to remove, so the entity just leaves the
            // turn order.
            if ( this.turnEntity.NodeBuffable == null )
            {
                // The removal action and the turn advance mirror the normal path below, so a
                // missing node still ends this entity's part in the turn order.
                this.AddAction( new ActionTurnEntityRemoveTurnEntity( BattleManager.TurnManager, this.turnEntity ) );
                BlackboxManager.StartCleanTask( new TaskBattleTurnEntityNext() );
                yield break;
            }

            // The buff's own instanceNumber is passed so the removal targets this entity's
            // instance of the buff on the node.
            yield return Execute( new TaskINodeBuffableRemove( this.turnEntity.NodeBuffable, this.turnEntity.buff, this.turnEntity.buff.instanceNumber ) );
            
            // The entity leaves the turn order only after the buff removal task has finished.
            this.AddAction( new ActionTurnEntityRemoveTurnEntity( BattleManager.TurnManager, this.turnEntity ) );
            BlackboxManager.StartCleanTask( new TaskBattleTurnEntityNext() );
        }
    }
}
