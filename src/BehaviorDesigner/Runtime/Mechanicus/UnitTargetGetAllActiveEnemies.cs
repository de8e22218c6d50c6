/*
 * Fills activeEnemies with a new list. It holds just the aggro target when one exists, otherwise
 * every living active enemy of the Necron player. The task always succeeds, even with an empty
 * list.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target/Target List" )]
    public class UnitTargetGetAllActiveEnemies : ConditionalINodeSkillable
    {
        // Public
        public SharedListINodeDestroyable activeEnemies;

        // Public
        public override TaskStatus OnUpdate()
        {
            // Because the list is new each time, sorting or popping it later changes only this
            // copy.
            List<INodeDestroyable> _targets = new List<INodeDestroyable>();

            INodeDestroyable _aggroTarget = SearchINodeSkillableConstraints.GetAggroTarget( nodeSkillable );
            if( _aggroTarget != null )
            {
                _targets.Add( _aggroTarget );
                activeEnemies.Value = _targets;
                return TaskStatus.Success;
            }

            _targets.AddRange( SearchINodeDestroyableFactory.GetAllEnemyActiveAlive( DungeonManager.GetNecron().GetPlayer() ) );
            activeEnemies.Value = _targets;

            return TaskStatus.Success;
        }
    }
}
