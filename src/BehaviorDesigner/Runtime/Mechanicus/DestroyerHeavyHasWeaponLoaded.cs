/*
 * Condition that succeeds only when the owning node is a NodeNecronDestroyerHeavy whose data flags
 * its weapon as loaded. Any other node type fails.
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
    public class DestroyerHeavyHasWeaponLoaded : ConditionalINodeSkillable
    {
        public override TaskStatus OnUpdate()
        {
            // The cast accepts only NodeNecronDestroyerHeavy or a type derived from it.
            NodeNecronDestroyerHeavy nodeNecronDestroyer = nodeSkillable as NodeNecronDestroyerHeavy;
            if (nodeNecronDestroyer == null)
            {
                return TaskStatus.Failure;
            }

            if (nodeNecronDestroyer.data.isWeaponLoaded)
            {
                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }
    }
}
