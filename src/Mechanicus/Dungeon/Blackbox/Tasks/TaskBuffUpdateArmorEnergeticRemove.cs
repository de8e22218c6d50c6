/*
 * Lowers a destroyable node's maximum energetic armour by the buff's armorEnergical amount through
 * an added action. A node that is not INodeDestroyable ends the task with no action.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffUpdateArmorEnergeticRemove : TaskBuff<BuffUpdateArmorEnergicalMax>
    {
        public TaskBuffUpdateArmorEnergeticRemove()
        {
        }

        public override IEnumerator Execute()
        {
            INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;
            if (nodeDestroyable == null)
            {
                yield break;
            }

            // The amount matches the one TaskBuffUpdateArmorEnergeticAdd passes, read from the
            // same buff field.
            AddAction(new ActionINodeDestroyableArmorEnergeticMaxRemove(nodeDestroyable, buff.armorEnergical));
            yield return null;
        }
    }
}
