/*
 * Replaces activeEnemies with a new list ordered by health, lowest first. It fails only when the
 * list is missing.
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
    public class UnitTargetSortTargetListLowestHP : ConditionalINodeSkillable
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
            // OrderBy is stable, so units with equal health keep their earlier order, for example
            // from a prior sort.
            activeEnemies.Value = _actives.OrderBy( n => n.GetLife().Get( EntityLife.TYPE.HEALTH ) ).ToList();

            return TaskStatus.Success;
        }
    }
}
