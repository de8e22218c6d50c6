/*
 * Condition that succeeds only when the owning node is a NodeNecronLordMhelob whose data is
 * flagged as activated. Any other node type fails.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Targets")]
    public class LordMhelobActivated : ConditionalINodeSkillable
    {
        public override TaskStatus OnUpdate()
        {
            NodeNecronLordMhelob nodeNecronLordMhelob = nodeSkillable as NodeNecronLordMhelob;
            if (nodeNecronLordMhelob == null)
            {
                return TaskStatus.Failure;
            }

            // Read on every tick, so the result follows the flag without caching.
            if (nodeNecronLordMhelob.data.isActivated)
            {
                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }
    }
}
