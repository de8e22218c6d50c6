/*
 * Condition that succeeds only when the owning node is a NodeNecronLordUbjao whose data is flagged
 * as activated. Any other node type fails.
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
    public class LordUbjaoActivated : ConditionalINodeSkillable
    {
        public override TaskStatus OnUpdate()
        {
            NodeNecronLordUbjao nodeNecronLordUbjao = nodeSkillable as NodeNecronLordUbjao;
            if (nodeNecronLordUbjao == null)
            {
                return TaskStatus.Failure;
            }

            // Read on every tick, so the result follows the flag without caching.
            if (nodeNecronLordUbjao.data.isActivated)
            {
                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }
    }
}
