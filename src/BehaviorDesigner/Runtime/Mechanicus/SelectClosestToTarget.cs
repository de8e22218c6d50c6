/*
 * Narrows the candidate TargetActions to those aimed at the same unit as the action already in
 * sharedTargetActionSelected. From those it picks the one whose destination is closest to the
 * node's center.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target" )]
    public class SelectClosestToTarget : SelectTarget
    {
        // Protected
        protected override void ChooseTarget()
        {
            // With no current selection there is nothing to match against, so nothing is chosen
            // and the base task fails.
            if( sharedTargetActionSelected.Value == null ||
                sharedTargetActions.Value == null        ||
                sharedTargetActions.Value.Count == 0 )
            {
                return;
            }

            TargetAction _targetActionSelected = sharedTargetActionSelected.Value;
            float        _closestDistance      = float.MaxValue;

            foreach( TargetAction _targetAction in sharedTargetActions.Value )
            {
                float _tmpDist = Vector3.Distance( _targetAction.Destination.node.Position, nodeSkillable.GetCenterPosition() );
                // Only larger distances are skipped, so on a tie the later candidate replaces the
                // earlier one.
                if( _tmpDist > _closestDistance )
                {
                    continue;
                }

                if( _targetAction.TargetDestroyableInfo == null ||
                    _targetActionSelected.TargetDestroyableInfo.GetTarget() != _targetAction.TargetDestroyableInfo.GetTarget() )
                {
                    continue;
                }

                _closestDistance = _tmpDist;
                targetActionSelected = _targetAction;
            }
        }
    }
}
