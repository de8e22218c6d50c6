/*
 * Sorts activeEnemies in place so units furthest from the node's center come first. It fails only
 * when the list is missing.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.Utils;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target/Target List" )]
    public class UnitTargetSortTargetListByDistance : ConditionalINodeSkillable
    {
        // Public
        public SharedListINodeDestroyable activeEnemies;

        // Public
        public override TaskStatus OnUpdate()
        {
            if( activeEnemies.Value == null )
            {
                return TaskStatus.Failure;
            }

            List<INodeDestroyable> _actives = activeEnemies.Value;
            _actives.Sort( FurthestCompare );
            
            return TaskStatus.Success;
        }

        // Private
        private int FurthestCompare( INodeDestroyable nodeA, INodeDestroyable nodeB )
        {
            var _distANode   = Vector3.Distance( nodeA.GetCenterPosition(), nodeSkillable.GetCenterPosition() );
            // Distances are scaled by 1000 and truncated, so gaps under 0.001 count as equal. With
            // A at 2.5 and B at 4.0 the result is 4000 minus 2500, which is positive, so B sorts
            // before A. Equal keys may end up in any order.
            int _distA = (int) (_distANode * 1000);

            var _distBNode   = Vector3.Distance( nodeB.GetCenterPosition(), nodeSkillable.GetCenterPosition() );
            int _distB = (int) (_distBNode * 1000);

            return _distB - _distA;
        }
    }
}
