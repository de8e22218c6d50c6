/*
 * Picks the candidate TargetAction whose destination has the largest summed distance to every
 * living active enemy of the node's player.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target" )]
    public class SelectSafestTarget : SelectTarget
    {
        // Protected
        protected override void ChooseTarget()
        {
            // Requires an existing selection as well as candidates; otherwise nothing is chosen
            // and the base task fails.
            if( sharedTargetActionSelected.Value == null ||
                sharedTargetActions.Value == null        ||
                sharedTargetActions.Value.Count == 0 )
            {
                return;
            }

            TargetAction _targetActionSelected = sharedTargetActionSelected.Value;
            float        _bestDistance         = 0f;

            IList<INodeControllable> _allEnemies = SearchINodeControllableFactory.GetAllEnemyActiveAlive( nodeSkillable.GetPlayer() );
            foreach( TargetAction _targetAction in sharedTargetActions.Value )
            {
                // Enemies at 2 and 5 from a destination give 7. Equal sums are not skipped, so the
                // later candidate wins a tie. With no enemies every sum is 0 and the last
                // candidate is chosen.
                float _tmpDist = 0f;
                foreach( INodeControllable _otherNode in _allEnemies )
                {
                    _tmpDist += Vector3.Distance( _targetAction.Destination.node.Position, _otherNode.GetCenterPosition() );
                }

                if( _tmpDist < _bestDistance )
                {
                    continue;
                }

                _bestDistance = _tmpDist;
                targetActionSelected = _targetAction;
            }
        }
    }
}
