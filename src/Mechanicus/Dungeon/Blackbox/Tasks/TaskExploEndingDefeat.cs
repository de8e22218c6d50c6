/*
 * Leads into the defeat ending. It stops the music, clears dungeon state through
 * DungeonManager.Clean, reports a defeat_default game over to Unity Analytics and queues the
 * loading step to the defeat ending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

using I2.Loc;

using ZenveVik.Inputs;
using ZenveVik.Utils.Fmod;

using Mechanicus.Config;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploEndingDefeat : Task
    {
        public TaskExploEndingDefeat()
        {
        }

        public override IEnumerator Execute()
        {
            FmodConfig.StopMusic();
            DungeonManager.Clean();
            AnalyticsEvent.GameOver("defeat_default", null);
            AppendStep(new StepUILoadingGoToEndingDefeat());
            yield break;
        }
    }
}
