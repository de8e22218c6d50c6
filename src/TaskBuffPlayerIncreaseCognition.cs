/*
 * Adds cognition points to the Mechanicus player for buffs limited to the player, then pauses for
 * one second. It shows no animation or HUD text.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Config;
using UnityEngine;

public class TaskBuffPlayerIncreaseCognition<T> : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<T> where T : BuffPlayerOnly
{
    private int pointToAdd = 1;

    /// <summary>
    /// Like the other overload, this one always sets pointToAdd, and nodeBuffable is not read by
    /// Execute.
    /// </summary>
    public TaskBuffPlayerIncreaseCognition(int pointToAdd) : base()
    {
        this.pointToAdd = pointToAdd;
    }

    public TaskBuffPlayerIncreaseCognition(INodeBuffable nodeBuffable, int pointToAdd) : base()
    {
        this.nodeBuffable = nodeBuffable;
        this.pointToAdd = pointToAdd;
    }

    public override IEnumerator Execute()
    {
        yield return Execute(new Mechanicus.Dungeon.Blackbox.Tasks.TaskNodePlayerTacticalPointAdd(DungeonManager.GetMechanicus(), pointToAdd));
        // A Unity WaitForSeconds is yielded directly rather than appended as a StepWait.
        yield return new WaitForSeconds(1);
    }
}
