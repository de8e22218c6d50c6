/*
 * Copies every revivable unit into a new list stored in revivables. The task always succeeds, even
 * when there are none.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target/Target List" )]
    public class UnitTargetGetAllRevivable : ConditionalINodeSkillable
    {
        // Public
        public SharedListINodeDestroyable revivables;

        // Public
        public override TaskStatus OnUpdate()
        {
            // The copy keeps later list edits, such as popping, away from the source collection.
            List<INodeDestroyable> _targets = new List<INodeDestroyable>();
            _targets.AddRange( SearchINodeDestroyableFactory.GetAllReviveable() );
            revivables.Value = _targets;

            return TaskStatus.Success;
        }
    }
}
