/*
 * Lowers a buffed node's maximum hit points by the buff's hp value by handing an action to
 * AddAction. It is the counterpart of the add task and reads the same BuffUpdateHpMax field.
 */
using System.Collections;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffUpdateHpRemove : TaskBuff<BuffUpdateHpMax>
    {
        public TaskBuffUpdateHpRemove() : base()
        {

        }

        public override IEnumerator Execute()
        {
            // Non-destroyable nodes make the cast null, so the coroutine ends with no action
            // queued.
            INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;

            if (nodeDestroyable == null)
            {
                yield break;
            }

            // Removing buff.hp undoes the add task's change only if hp still holds the value the
            // add task used.
            AddAction<ActionINodeDestroyableHpMaxRemove>(
                new ActionINodeDestroyableHpMaxRemove(nodeDestroyable, buff.hp));
        }
    }
}
