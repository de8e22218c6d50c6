/*
 * Opens a battle. Every active interactive node that has a look runs its look task. The coroutine
 * then waits until the timeline has played those steps. After that, the room's cinematic is
 * checked for its BATTLE_START trigger.
 */
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleStart : Task
    {
        public override IEnumerator Execute()
        {
            /// Timelines
            /// Look sounds
            foreach (Node node in Search.Nodes.GetAllInteractives())
            {
                INodeInteractive nodeInteractive = node.GetInteractive();
                if (!nodeInteractive.IsActive()) continue;
                if (!nodeInteractive.HasLook()) continue;
                yield return Execute(new TaskINodeInteractiveLook(nodeInteractive));
            }
            // Waiting here keeps the start cinematic from beginning while look steps are still
            // queued.
            yield return WaitUntilTimelineEmpty.Default;

            /// Cinematic
            yield return Execute(new TaskCinematicCheck(BattleManager.room.cinematic, Cinematic.TRIGGERS.BATTLE_START));
        }
    }
}
