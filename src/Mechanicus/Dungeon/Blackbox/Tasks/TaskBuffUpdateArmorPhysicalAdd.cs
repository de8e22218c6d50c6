/*
 * Raises a destroyable node's maximum physical armour by the buff's armorMelee amount through an
 * added action. A node that is not INodeDestroyable ends the task with no action.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffUpdateArmorPhysicalAdd : TaskBuff<BuffUpdateArmorPhysicalMax>
    {
        public TaskBuffUpdateArmorPhysicalAdd()
        {
        }

        public override IEnumerator Execute()
        {
            INodeDestroyable destroyable = nodeBuffable as INodeDestroyable;
            if (destroyable == null)
            {
                yield break;
            }
            
            // Only physical armour changes here. The energetic counterpart reads armorEnergical in
            // its own task.
            AddAction(new ActionINodeDestroyableArmorPhysicalMaxAdd(destroyable, buff.armorMelee));
            yield return null;
        }
    }
}
