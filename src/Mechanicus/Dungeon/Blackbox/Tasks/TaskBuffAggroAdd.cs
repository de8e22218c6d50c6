/*
 * Applies an aggro buff by adding actions that raise a destroyable node's maximum energetic and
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
    public class TaskBuffAggroAdd : TaskBuff<BuffAggro>
    {

        public TaskBuffAggroAdd()
        {
        }

        public override IEnumerator Execute()
        {
            INodeDestroyable destroyable = nodeBuffable as INodeDestroyable;
            if (destroyable == null)
            {
                yield break;
            }
            
            AddAction(new ActionINodeDestroyableArmorEnergeticMaxAdd(destroyable, buff.armorEnergic));
            AddAction(new ActionINodeDestroyableArmorPhysicalMaxAdd(destroyable, buff.armorPhysical));
            // TaskBuffAggroRemove passes the same two buff fields to the matching Remove actions.
            yield return null;
        }
    }
}
