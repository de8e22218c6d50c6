/*
 * Runs the defeat sequence of a mission and then leaves the dungeon. Execute ends any running
 * dungeon event and shows the translated failure message unless the mission hides it, then waits
 * for the player to dismiss it. It plays the fail dialog and raises OnMissionDefeat. Finally it
 * either starts the defeat ending for one special mission or returns to the ark with a FAILED
 * state. The dismissal reaches the task through OnDialogEventEndActionTriggered, which only sets
 * the flag the wait polls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

using I2.Loc;

using ZenveVik.AssetLibrary;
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
    public class TaskExploDefeat : Task
    {
        /// <summary>
        /// Raised after the fail dialog with the failed mission and
        /// DungeonManager.canticlesUsed.Count.
        /// </summary>
        public static event System.Action<Mission, int> OnMissionDefeat;

        private bool endMessageEnded;

        public TaskExploDefeat()
        {
        }

        public override IEnumerator Execute()
        {
            if (DungeonManager.dungeonEvent != null)
            {
                AddAction<ActionINodeDungeonEventEnd>(new ActionINodeDungeonEventEnd(DungeonManager.dungeonEvent));
            }

            if (!DungeonManager.mission.missionFailHide)
            {
                AppendStep(new StepInputContext<InputContextExploEvent>());
                // Subscribed after the input context step is queued and before the panel steps, so
                // the dismiss input that ends the wait below is handled.
                InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnDialogEventEndActionTriggered += OnDialogEventEndActionTriggered;
                AppendStep(new StepUIDungeonEventEndShow());
                AppendStep(new StepUIDungeonEventEndDialogShow(DungeonManager.mission, DungeonManager.mission.missionFail.TranslateAndFormat(), false));
                yield return new WaitUntil(() => endMessageEnded);
            }

            AppendStep(new StepUIDungeonEventEndHide());
            // Removing a handler that was never added has no effect on a C# event, so this line
            // also runs without trouble when the failure message was hidden.
            InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnDialogEventEndActionTriggered -= OnDialogEventEndActionTriggered;
            AppendStep(new StepInputContext<InputContextNone>());
            
            // Diálogos
            if (DungeonManager.mission.failDialog.Count > 0)
            {
                AppendStep(new StepUIStoryMainShow(DungeonManager.mission.failDialog));
                // Waits until the timeline has played the queued steps, including the story
                // dialog, before the event is raised.
                yield return WaitUntilTimelineEmpty.Default;
            }

            // Evento
            if (OnMissionDefeat != null)
            {
                OnMissionDefeat(DungeonManager.mission, DungeonManager.canticlesUsed.Count);
            }

            if (DungeonManager.mission == AssetLibrary.Get<StoryLibrary>().lordSzaregonMission)
            {
                BlackboxManager.StartCleanTask(new TaskExploEndingDefeat());
                yield break;
            }

            // Fin
            yield return Execute(new TaskExploGoToArkMechanicus(MissionData.MISSION_STATE.FAILED, true));
        }

        private void OnDialogEventEndActionTriggered()
        {
            endMessageEnded = true;
        }
    }
}
