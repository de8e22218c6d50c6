/*
 * Condition that succeeds only when the owning node is a NodeNecronDestroyer whose data flags its
 * weapon as loaded. Any other node type fails.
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
    public class DestroyerHasWeaponLoaded : ConditionalINodeSkillable
    {
        public override TaskStatus OnUpdate()
        {
            NodeNecronDestroyer nodeNecronDestroyer = nodeSkillable as NodeNecronDestroyer;
            if (nodeNecronDestroyer == null)
            {
                return TaskStatus.Failure;
            }

            // The flag is read on every tick, so the result follows the data as soon as it
            // changes.
            if (nodeNecronDestroyer.data.isWeaponLoaded)
            {
                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }
    }
}
