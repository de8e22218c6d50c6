/*
 * Condition that succeeds as soon as any active, alive enemy of the Necron player carries a
 * BuffFlayedOneBleedingTarget. It fails when no such target exists, including when there are no
 * enemies.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Targets")]
    public class HasFlayedOneBleedingTarget : ConditionalINodeSkillable
    {
        public override TaskStatus OnUpdate()
        {
            // Enemies are taken relative to the Necron player from the dungeon manager, not the
            // owning node's player.
            var searchInodeDestroyable = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(
                DungeonManager.GetNecron().GetPlayer());
            foreach (INodeDestroyable target in searchInodeDestroyable)
            {
                var buffable = target as INodeBuffable;
                // Destroyables that cannot hold buffs are skipped.
                if (buffable == null)
                {
                    continue;
                }

                var buffFlayedOneBleedingTarget = buffable.GetBuffs().Get<BuffFlayedOneBleedingTarget>();
                if (buffFlayedOneBleedingTarget == null)
                {
                    continue;
                }

                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }
    }
}
