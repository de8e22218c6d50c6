/*
 * Raises the buffed node's maximum energetic armor by the buff's armorEnergical value through an
 * action; the matching Remove task takes the same value away again.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffPlayerUpdateArmorEnergeticAdd : TaskBuff<BuffPlayerUpdateArmorEnergeticMax>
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

            AddAction (new ActionINodeDestroyableArmorEnergeticMaxAdd (nodeDestroyable, buff.armorEnergical));
        }
    }
}
