/*
 * Raises a buffed node's maximum hit points by the buff's hp value by handing an action to
 * AddAction instead of changing the node directly. Nodes that cannot be destroyed are skipped.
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
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffUpdateHpAdd : TaskBuff<BuffUpdateHpMax>
    {
        public TaskBuffUpdateHpAdd() : base()
        {

        }

        public override IEnumerator Execute()
        {
            // The cast gives null for a buffable node that does not also implement
            // INodeDestroyable, and such a node has no hit points to raise.
            INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;

            if (nodeDestroyable == null)
            {
                yield break;
            }

            // The amount comes straight from buff.hp, the same field the matching remove task
            // reads.
            AddAction<ActionINodeDestroyableHpMaxAdd>(
                new ActionINodeDestroyableHpMaxAdd(nodeDestroyable, buff.hp));
        }
    }
}
