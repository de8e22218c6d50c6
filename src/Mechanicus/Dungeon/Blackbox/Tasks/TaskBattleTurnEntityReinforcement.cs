/*
 * Runs a reinforcement turn. When the entity can execute, troops that are neither in battle nor
 * dead are deployed onto reinforcement nodes around the techpriests. This happens only if the
 * Mechanicus player has at least the minimum cognition points needed to spawn a troop. In every
 * case the turn then closes through TaskBattleTurnEntityExecuteEnd.
 */
using System.Collections;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityReinforcement : Task
    {
        private readonly ITurnEntity turnEntity;

        public TaskBattleTurnEntityReinforcement( TurnEntityReinforcement turnEntity )
        {
            this.turnEntity = turnEntity;
        }

        public override IEnumerator Execute()
        {
            if ( this.turnEntity.CanExecute(0) )
            {
                yield return Reinforcement();
            }

            yield return Execute( new TaskBattleTurnEntityExecuteEnd() );
        }

        private IEnumerator Reinforcement()
        {
            // Too few points ends Reinforcement with no deployment, and Execute still closes the
            // turn afterwards.
            if ( !DungeonManager.GetMechanicus().HasTacticalPoint( DungeonManager.GetMinimumCognitionPointToSpawnTroop() ) )
            {
                yield break;
            }

            // OverrideAvailableGridNodes narrows deployment to the reinforcement nodes around
            // techpriests instead of the task's default node set.
            yield return Execute( new TaskBattleDeployMechanicusEntities( DungeonManager.GetTroopsNotInBattleNotDead(), true )
                                      .OverrideAvailableGridNodes( SearchINodeControllableFactory.GetReinforcementNodesAroundTechpriests() ) );
        }
    }
}
