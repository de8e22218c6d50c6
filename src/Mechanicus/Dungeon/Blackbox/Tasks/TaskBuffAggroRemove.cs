/*
 * Removes an aggro buff by adding actions that lower a destroyable node's maximum energetic and
 * physical armour by the buff's amounts. A node that is not INodeDestroyable ends the task with no
 * actions.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffAggroRemove : TaskBuff<BuffAggro>
    {
        public TaskBuffAggroRemove()
        {
        }

        public override IEnumerator Execute()
        {
            INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;
            if (nodeDestroyable == null)
            {
                yield break;
            }

            AddAction(new ActionINodeDestroyableArmorEnergeticMaxRemove(nodeDestroyable, buff.armorEnergic));
            AddAction(new ActionINodeDestroyableArmorPhysicalMaxRemove(nodeDestroyable, buff.armorPhysical));
            // The amounts match the ones TaskBuffAggroAdd passes, read from the same buff fields.
            yield return null;
        }
    }
}
