/*
 * Returns to exploration after the battle described by a BattleData. It restarts the ambiance,
 * moves each playable Mechanicus node to the far-off point, refreshes map pointers, shows the
 * exploration view and waits for the timeline to empty. A defeat then runs the defeat task. Any
 * other result lets TaskExploCheckEnd decide, with End as the callback, which either runs the
 * victory task or autosaves and refreshes map events and idle state.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploStartFromBattle : Task
    {
        private BattleData battleData;

        public TaskExploStartFromBattle(BattleData battleData)
        {
            this.battleData = battleData;
        }

        public override IEnumerator Execute()
        {
            yield return Execute(new TaskExploStartAmbiance());

            foreach (INodePlayable mechanicusNode in DungeonManager.GetAllMechanicusPlayable())
            {
                AppendStep(new StepINodeTeleport(mechanicusNode, Vector3.one * 10000f));
            }

            yield return Execute(new TaskMapPointerRefresh(DungeonManager.map));

            AddAction(new ActionExploShow(false, Vector2.zero));

            // Waiting here lets the queued teleport and show steps finish before the defeat,
            // victory or idle flow begins.
            yield return new WaitUntilTimelineEmpty();

            if (battleData.state == BattleManager.STATE.DEFEAT)
            {
                yield return Defeat();
                yield break;
            }

            yield return Execute(new TaskExploCheckEnd(End));
        }

        private IEnumerator End(bool ended)
        {
            if (ended)
            {
                yield return Victory();
                yield break;
            }

            // Autosave happens only when the expedition goes on, and before the map events are
            // refreshed.
            TaskSaveGame.Autosave();

            yield return Execute(new TaskMapEventRefresh(DungeonManager.map));

            yield return Execute(new TaskExploRefreshIdle());
        }

        private IEnumerator Defeat()
        {
            yield return Execute(new TaskExploDefeat());
        }

        private IEnumerator Victory()
        {
            yield return Execute(new TaskExploVictory());
        }
    }
}
