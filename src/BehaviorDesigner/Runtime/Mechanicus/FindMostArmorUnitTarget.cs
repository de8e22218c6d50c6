/*
 * Chooses a target for the node and stores it in sharedTargetAction as a TargetAction with no
 * destination. It takes the aggro target if there is one, otherwise the living active enemy of the
 * Necron player with the highest combined armor. It fails only when the enemy list is empty.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target" )]
    public class FindMostArmorUnitTarget : ConditionalINodeSkillable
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

            // Starting below zero lets a target with no armor be chosen when it is the only one.
            float                 _maxArmor = -1f;
            INodeDestroyable _maxArmorNode = null;
            foreach( INodeDestroyable _target in _targets )
            {
                // Armor is the sum of both kinds, so 3 energetic and 5 physical gives 8. On equal
                // sums the earlier target stays, because the comparison is strict.
                float _tmpArmor = _target.GetLife().Get( EntityLife.TYPE.ARMOR_ENERGETIC ) +
                                  _target.GetLife().Get( EntityLife.TYPE.ARMOR_PHYSICAL );
                if( _maxArmor < _tmpArmor )
                {
                    _maxArmorNode = _target;
                    _maxArmor = _tmpArmor;
                }
            }

            if( _maxArmorNode == null )
            {
                return TaskStatus.Failure;
            }

            sharedTargetAction.Value = new TargetAction( null, new TargetDestroyableInfo( nodeSkillable, _maxArmorNode ) );

            return TaskStatus.Success;
        }
    }
}
