/*
 * Runs the defeat sequence: it ends the battle as a loss, pauses a second, records the defeat
 * through an action, then leaves the battle scene for exploration.
 */
using System.Collections;
using ZenveVik.Utils;
using ZenveVik.Utils.YieldInstruction;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleDefeat : Task
    {
        public TaskBattleDefeat() { }  

        public override IEnumerator Execute()
        {
            // Draining the timeline before and after the end task keeps its queued steps from
            // overlapping the last battle animations.
            yield return WaitUntilTimelineEmpty.Default;
            yield return Execute(new TaskBattleEnd(false));
            yield return WaitUntilTimelineEmpty.Default;
            
            yield return new CustomWaitForSeconds(1f);
            AddAction(new ActionBattleDefeat());
            
            yield return Execute(new TaskBattleLeave());
        }
    }
}
