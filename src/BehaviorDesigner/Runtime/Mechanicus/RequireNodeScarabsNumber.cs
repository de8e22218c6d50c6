/*
 * Condition that succeeds when the count reported by the node's NodeScarabs component lies within
 * the task's inclusive range. For example, with min 2 and max 4, a count of 4 passes and 5 fails.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Scarabs")]
    public class RequireNodeScarabsNumber : ConditionalINodeSkillable
    {
        public int minScarabNumberRequired;
        public int maxScarabNumberRequired;

        public override TaskStatus OnUpdate()
        {
            // Read from the node's game object, so that object must carry a NodeScarabs component.
            var nodeScarabs = nodeSkillable.Get()
                .GetComponent<NodeScarabs>();

            var number = nodeScarabs.GetScarabsCount();
            if (number < minScarabNumberRequired ||
                number > maxScarabNumberRequired)
            {
                return TaskStatus.Failure;
            }
            return TaskStatus.Success;
        }
    }
}
