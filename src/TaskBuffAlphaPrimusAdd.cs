/*
 * Switches the buffed node's model to its Alpha Primus look when the buff is added.
 */
using System.Collections;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;
using I2.Loc;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.Utilities;
using System.Collections.Generic;

public class TaskBuffAlphaPrimusAdd : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<BuffAlphaPrimus>
{
    public TaskBuffAlphaPrimusAdd()
    {
    }

    public override IEnumerator Execute()
    {
        // Requires the node renderer or one of its children to carry a
        // NodeSkitariiVanguardAlphaPrimusSwitch component. GetComponentInChildren returns null
        // when none is found.
        nodeBuffable.Get().nodeRenderer.GetComponentInChildren<NodeSkitariiVanguardAlphaPrimusSwitch>().SetAlphaPrimus();
        // The task appends no steps or actions.
        yield break;
    }
}
