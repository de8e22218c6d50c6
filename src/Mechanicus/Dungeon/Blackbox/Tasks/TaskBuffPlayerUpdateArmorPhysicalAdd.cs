/*
 * Raises the buffed node's maximum physical armor by the buff's armorPhysical value through an
 * action; the matching Remove task takes the same value away again.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffPlayerUpdateArmorPhysicalAdd : TaskBuff<BuffPlayerUpdateArmorPhysicalMax>
    {
        public override IEnumerator Execute ()
        {
            // Nodes that are not INodeDestroyable have no armor to change, so the task ends
            // without doing anything.
            INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;
            if (nodeDestroyable == null)
            {
                yield break;
            }

            AddAction (new ActionINodeDestroyableArmorPhysicalMaxAdd (nodeDestroyable, buff.armorPhysical));
        }
    }
}
