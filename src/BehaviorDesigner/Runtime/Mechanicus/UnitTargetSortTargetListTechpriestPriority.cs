/*
 * Moves every NodeTechpriest to the front of activeEnemies in a new list, with other units after
 * them. It fails only when the list is missing.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.Utils;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using System.Linq;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target/Target List" )]
    public class UnitTargetSortTargetListTechpriestPriority : ConditionalINodeSkillable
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
            // The key is 0 for techpriests and 1 otherwise. OrderBy is stable, so order within
            // each group from an earlier sort is kept.
            activeEnemies.Value = _actives.OrderBy( n => ( n is NodeTechpriest ) ? 0 : 1 ).ToList();

            return TaskStatus.Success;
        }
    }
}
