/*
 * Task reactions to buffs: one shows a slow message and plays a one-shot sound. A mirrored pair
 * adds or removes each player buff that a unit buff carries on the node's player. The pair works
 * through buffPlayers in order and waits for each nested task before starting the next.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TaskBuffTeslaMovementAdd : TaskBuff<BuffRadiumBullets>
{
    public override IEnumerator Execute()
    {
        AppendStep(new StepHUDINodeTextInfoShow(nodeBuffable, 1.3f).SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Slow), ColorConstant.attackColor));
        // The second argument is 0f, and the sound plays alongside the HUD text.
        AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Mouvement_Reduced", 0f));
        yield break;
    }
}

/// <summary>
/// On death, each buff in buffPlayers is removed from the node's player, one nested task at a time.
/// </summary>
public class TaskBuffUnitBuffPlayerDie : TaskBuff<BuffUnitBuffPlayer>
{
    public override IEnumerator Execute()
    {
        NodePlayer player = nodeBuffable.GetNodePlayer();
        foreach (BuffPlayer buffPlayer in buff.buffPlayers)
        {
            yield return this.Execute(new TaskNodePlayerBuffRemove(player, buffPlayer));
        }
    }
}

/// <summary>
/// On spawn, each buff in buffPlayers is added to the node's player in list order. The third
/// argument is passed as null.
/// </summary>
public class TaskBuffUnitBuffPlayerSpawn : TaskBuff<BuffUnitBuffPlayer>
{
    public override IEnumerator Execute()
    {
        NodePlayer player = nodeBuffable.GetNodePlayer();
        foreach (BuffPlayer buffPlayer in buff.buffPlayers)
        {
            yield return this.Execute(new TaskNodePlayerBuffAdd(player, buffPlayer, null));
        }
    }
}
