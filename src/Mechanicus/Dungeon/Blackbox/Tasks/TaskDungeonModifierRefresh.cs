/*
 * Brings the active dungeon modifiers in line with the gauge. For each awake level other than
 * LEVEL_0, a reached level with no modifier gets a random one from the mission library. An
 * unreached level that still holds a modifier has it removed. Levels already in the right state
 * are skipped, so running it again changes nothing.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskDungeonModifierRefresh : Task, ITaskInstant
    {
        public TaskDungeonModifierRefresh ()
        {
        }

        public override System.Collections.IEnumerator Execute ()
        {
            foreach (AWAKE_LEVEL level in Enum.GetValues(typeof(AWAKE_LEVEL)))
            {
                // LEVEL_0 never gets a modifier added or removed through this loop.
                if (level == AWAKE_LEVEL.LEVEL_0)
                {
                    continue;
                }

                if (DungeonManager.dungeonAwakeGauge.HasReachedLevel(level))
                {
                    if (DungeonManager.GetDungeonModifier(level) != null)
                    {
                        continue;
                    }

                    DungeonModifier modifier = AssetLibrary.Get<MissionLibrary>().modifiers.GetRandomModifier(level);
                    yield return Execute(new TaskDungeonModifierActivate(modifier, level));
                }
                    else
                    {
                        DungeonModifier dungeonModifierToRemove = DungeonManager.GetDungeonModifier(level);
                        if (dungeonModifierToRemove == null)
                        {
                            continue;
                        }

                        yield return Execute(new TaskDungeonModifierRemove(dungeonModifierToRemove));
                    }
            }

            // Called once after the loop, with the current alarm level.
            DungeonManager.CleanDungeonModifier(DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel());
        }
    }
}
