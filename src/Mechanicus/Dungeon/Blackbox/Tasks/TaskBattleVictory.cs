/*
 * Runs the victory sequence: it plays any room cinematic for a battle win, then ends the battle as
 * a win, so remaining collectables are gathered. It then records the victory and leaves for
 * exploration.
 */
using System.Collections;
using ZenveVik.Utils;
using ZenveVik.Utils.YieldInstruction;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleVictory : Task
    {
        public TaskBattleVictory() { }

        public override IEnumerator Execute()
        {
            yield return Execute(new TaskCinematicCheck(BattleManager.room.cinematic, Cinematic.TRIGGERS.BATTLE_WIN));
            yield return WaitUntilTimelineEmpty.Default;

            yield return Execute(new TaskBattleEnd(true));
            yield return WaitUntilTimelineEmpty.Default;
            
            yield return new CustomWaitForSeconds(1f);
            AddAction(new ActionBattleVictory());

            // In room test mode the battle scene is kept after victory instead of returning to
            // exploration.
            if (DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM)
            {
                yield break;
            }
            
            yield return Execute(new TaskBattleLeave());
        }
    }
}
