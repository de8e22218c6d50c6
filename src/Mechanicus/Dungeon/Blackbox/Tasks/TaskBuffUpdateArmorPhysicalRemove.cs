/*
 * Lowers a destroyable node's maximum physical armour by the buff's armorMelee amount through an
 * added action. A node that is not INodeDestroyable ends the task with no action.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffUpdateArmorPhysicalRemove : TaskBuff<BuffUpdateArmorPhysicalMax>
    {
        public TaskBuffUpdateArmorPhysicalRemove()
        {
        }

        public override IEnumerator Execute()
        {
            INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;
            if (nodeDestroyable == null)
            {
                yield break;
            }

            // The amount matches the one TaskBuffUpdateArmorPhysicalAdd passes, read from the same
            // buff field.
            AddAction(new ActionINodeDestroyableArmorPhysicalMaxRemove(nodeDestroyable, buff.armorMelee));
            yield return null;
        }
    }
}
