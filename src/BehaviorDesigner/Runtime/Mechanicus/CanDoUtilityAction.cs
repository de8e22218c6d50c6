/*
 * Gate for a behavior tree: the task fails while the node has an aggro target and succeeds
 * otherwise.
 */
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus" )]
    public class CanDoUtilityAction : ConditionalINodeSkillable
    {
        // Public
        public override TaskStatus OnUpdate()
        {
            // A non-null result is enough to block; the target itself is not used.
            INodeDestroyable _aggroTarget = SearchINodeSkillableConstraints.GetAggroTarget( nodeSkillable );
            if( _aggroTarget != null )
            {
                return TaskStatus.Failure;
            }

            return TaskStatus.Success;
        }
    }
}
