/*
 * Resets the multi-task buff's own state through its Reset method, with no steps or visuals.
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
using Mechanicus.Dungeon.Data.Equipments;

public class TaskBuffMultiTaskReset : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<BuffMultiTask>
{
    public TaskBuffMultiTaskReset()
    {
    }

    public override IEnumerator Execute()
    {
        // The buff field is the BuffMultiTask instance this task was created for.
        buff.Reset();
        yield break;
    }
}
