/*
 * Raises a destroyable node's maximum energetic armour by the buff's armorEnergical amount through
 * an added action. A node that is not INodeDestroyable ends the task with no action.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffUpdateArmorEnergeticAdd : TaskBuff<BuffUpdateArmorEnergicalMax>
    {
        public TaskBuffUpdateArmorEnergeticAdd()
        {
        }

        public override IEnumerator Execute()
        {
            INodeDestroyable destroyable = nodeBuffable as INodeDestroyable;
            if (destroyable == null)
            {
                yield break;
            }
            
            // Only energetic armour changes here. The physical counterpart reads armorMelee in its
            // own task.
            AddAction(new ActionINodeDestroyableArmorEnergeticMaxAdd(destroyable, buff.armorEnergical));
            yield return null;
        }
    }
}
