/*
 * Lowers the buffed node's maximum HP by the buff's hp value, undoing the Add task, which reads
 * the same field.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffPlayerUpdateHpRemove : TaskBuff<BuffPlayerUpdateHpMax>
    {
        public override IEnumerator Execute ()
        {
            // If the node is not INodeDestroyable, no action is queued and the task ends without
            // doing anything.
            INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;
            if (nodeDestroyable == null)
            {
                yield break;
            }

            AddAction (new ActionINodeDestroyableHpMaxRemove (nodeDestroyable, buff.hp));
        }
    }
}
