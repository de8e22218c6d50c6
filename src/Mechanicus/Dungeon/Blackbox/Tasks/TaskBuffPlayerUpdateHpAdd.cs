/*
 * Raises the buffed node's maximum HP by the buff's hp value through an action; the matching
 * Remove task subtracts that same value.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffPlayerUpdateHpAdd : TaskBuff<BuffPlayerUpdateHpMax>
    {
        public override IEnumerator Execute ()
        {
            // Nodes that are not INodeDestroyable have no HP to change, so the task ends without
            // doing anything.
            INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;
            if (nodeDestroyable == null)
            {
                yield break;
            }

            AddAction (new ActionINodeDestroyableHpMaxAdd (nodeDestroyable, buff.hp));
        }
    }
}
