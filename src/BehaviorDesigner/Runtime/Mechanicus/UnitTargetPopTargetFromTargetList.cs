/*
 * Takes the first unit off targetList and stores it in selectedTarget as a TargetAction with no
 * destination. Repeated updates therefore walk through a list prepared by the sort tasks.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target/Target List" )]
    public class UnitTargetPopTargetFromTargetList : ConditionalINodeSkillable
    {
        // Public
        public SharedTargetAction      selectedTarget;
        public SharedListINodeDestroyable targetList;

        // Public
        public override TaskStatus OnUpdate()
        {
            if( targetList.Value == null )
            {
                return TaskStatus.Failure;
            }

            List<INodeDestroyable> _targets = targetList.Value;
            // An empty or missing list fails, which ends the walk.
            if( _targets.Count <= 0 )
            {
                return TaskStatus.Failure;
            }

            INodeDestroyable _target = _targets[0];
            // Removes in place, so the shared list shrinks by one on each update. The assignment
            // writes the same list back.
            _targets.RemoveAt( 0 );
            targetList.Value = _targets;

            selectedTarget.Value = new TargetAction( null, new TargetDestroyableInfo( nodeSkillable, _target ) );

            return TaskStatus.Success;
        }
    }
}
