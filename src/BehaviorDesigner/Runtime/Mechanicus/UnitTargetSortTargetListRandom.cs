/*
 * Shuffles activeEnemies so that later pops take units in random order. It fails only when the
 * list is missing.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target/Target List" )]
    public class UnitTargetSortTargetListRandom : ConditionalINodeSkillable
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
            // The shared list object is kept; only its order changes.
            _actives.Shuffle();

            return TaskStatus.Success;
        }
    }
}
