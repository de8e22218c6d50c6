/*
 * Picks the living active enemy of the Necron player whose nearest neighbour in the same set is
 * furthest away, and writes it to sharedTargetAction. It succeeds without checking for an aggro
 * target.
 */
using System;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target" )]
    public class FindLoneliestTarget : ConditionalINodeSkillable
    {
        // Public
        public SharedTargetAction sharedTargetAction;

        // Public
        public override TaskStatus OnUpdate()
        {
            var _allies = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive( global::Mechanicus.Dungeon.Data.Level.DungeonManager.GetNecron().GetPlayer() );

            float _furthestAllyDistance = 0f;
            INodeDestroyable _furthestAlly = null;
            foreach( var _ally in _allies )
            {
                // Stays at Int32.MaxValue when there is no other unit, so a lone unit always wins.
                // With units at 0, 2 and 10 on a line, the nearest-neighbour distances are 2, 2
                // and 8, so the unit at 10 is chosen.
                float _closestFromOtherDistance = Int32.MaxValue;
                foreach( var _other in _allies )
                {
                    if( _ally == _other )
                    {
                        continue;
                    }

                    float _tmpDist = Vector3.Distance( _ally.GetCenterPosition(), _other.GetCenterPosition() );
                    _closestFromOtherDistance = Mathf.Min( _tmpDist, _closestFromOtherDistance );
                }

                // The strict comparison keeps the earlier unit on ties.
                if( _furthestAllyDistance < _closestFromOtherDistance )
                {
                    _furthestAlly = _ally;
                    _furthestAllyDistance = _closestFromOtherDistance;
                }
            }

            sharedTargetAction.Value = new TargetAction( null, new TargetDestroyableInfo( nodeSkillable, _furthestAlly ) );

            return TaskStatus.Success;
        }
    }
}
