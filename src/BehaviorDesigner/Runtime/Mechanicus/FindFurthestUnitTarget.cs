/*
 * Picks a target for the node and writes it to sharedTargetAction as a TargetAction with no
 * destination. An aggro target wins outright. Otherwise it takes the living active enemy of the
 * Necron player whose center is furthest from the node's center, and fails if none is found.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target" )]
    public class FindFurthestUnitTarget : ConditionalINodeSkillable
    {
        // Public
        public SharedTargetAction sharedTargetAction;

        // Public
        public override TaskStatus OnUpdate()
        {
            INodeDestroyable _aggroTarget = SearchINodeSkillableConstraints.GetAggroTarget( nodeSkillable );
            if( _aggroTarget != null )
            {
                sharedTargetAction.Value = new TargetAction( null, new TargetDestroyableInfo( nodeSkillable, _aggroTarget ) );
                return TaskStatus.Success;
            }

            IList<INodeDestroyable> _targets = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive( DungeonManager.GetNecron().GetPlayer() );

            // Starting at 0 with a strict comparison means a target at distance 0 is never picked.
            // On equal distances the earlier one in the list is kept.
            float              _furthestDistance = 0f;
            INodeDestroyable _furthestNode     = null;
            foreach( INodeDestroyable _target in _targets )
            {
                float _tmpDist = Vector3.Distance( nodeSkillable.GetCenterPosition(), _target.GetCenterPosition() );
                if( _furthestDistance < _tmpDist )
                {
                    _furthestNode = _target;
                    _furthestDistance = _tmpDist;
                }
            }

            // Also reached when the enemy list is empty.
            if( _furthestNode == null )
            {
                return TaskStatus.Failure;
            }

            sharedTargetAction.Value = new TargetAction( null, new TargetDestroyableInfo( nodeSkillable, _furthestNode ) );

            return TaskStatus.Success;
        }
    }
}
