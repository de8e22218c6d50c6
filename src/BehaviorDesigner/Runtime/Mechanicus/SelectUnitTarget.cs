/*
 * Chooses the first candidate TargetAction whose target is the same unit as the one in
 * sharedTargetActionSelected, ignoring distance.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target" )]
    public class SelectUnitTarget : SelectTarget
    {
        // Protected
        protected override void ChooseTarget()
        {
            // Nothing is chosen without a current selection, which makes the base task fail.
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
                // Candidates without target info can never match and are skipped.
                if( _targetAction.TargetDestroyableInfo == null ||
                    _targetActionSelected.TargetDestroyableInfo.GetTarget() != _targetAction.TargetDestroyableInfo.GetTarget() )
                {
                    continue;
                }

                targetActionSelected = _targetAction;
                return;
            }

            // Reached when no candidate matches.
            targetActionSelected = null;
        }
    }
}
