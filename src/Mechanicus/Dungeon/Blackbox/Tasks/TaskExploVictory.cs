/*
 * Runs the success sequence of a mission and then leaves the dungeon. Unless the mission hides it,
 * the translated success message is shown and Execute waits for the player to dismiss it.
 * Achievements are then checked, the panel is hidden, the success dialog plays and
 * OnMissionVictory is raised. After that, one special mission leads to the victory ending task,
 * and every other mission returns to the ark with a SUCCESS state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

using I2.Loc;

using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;

using Mechanicus.Config;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Saves;
using Mechanicus.Dungeon.Input;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploVictory : Task
    {
        /// <summary>
        /// Raised after the success dialog with the won mission and
        /// DungeonManager.canticlesUsed.Count.
        /// </summary>
        public static event System.Action<Mission, int> OnMissionVictory;
        
        /// <summary>
        /// Set by the dismiss handler; the wait on the success message polls it.
        /// </summary>
        private bool endMessageEnded;

        public TaskExploVictory()
        {
        }

        public override IEnumerator Execute()
        {
            if (!DungeonManager.mission.missionSuccessHide)
            {
                AppendStep(new StepInputContext<InputContextExploEvent>());
                InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnDialogEventEndActionTriggered += OnDialogEventEndActionTriggered;
                AppendStep(new StepUIDungeonEventEndShow());
                AppendStep(new StepUIDungeonEventEndDialogShow(DungeonManager.mission, DungeonManager.mission.missionSuccess.TranslateAndFormat(), true));
                yield return new WaitUntil(() => endMessageEnded);
            }

            // Logros
            if (SaveManager.Get().dataArk.story.GetMissionsDone().Count == 0 && !DungeonManager.mission.isTutorial)
            {
                AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_1));
            }
            // The second needs DungeonManager.canticlesUsed.Count to be exactly 0 for this
            // mission.
            if (DungeonManager.canticlesUsed.Count == 0 && !DungeonManager.mission.isTutorial)
            {
                AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_10));
            }

            AppendStep(new StepUIDungeonEventEndHide());
            // Removing a handler that was never added has no effect, so this line also runs
            // without trouble when the success message was hidden.
            InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnDialogEventEndActionTriggered -= OnDialogEventEndActionTriggered;
            AppendStep(new StepInputContext<InputContextNone>());
            
            // Diálogos
            if (DungeonManager.mission.successDialog.Count > 0)
            {
                AppendStep(new StepUIStoryMainShow(DungeonManager.mission.successDialog));
                yield return WaitUntilTimelineEmpty.Default;
            }

            // Evento
            if (OnMissionVictory != null)
            {
                OnMissionVictory(DungeonManager.mission, DungeonManager.canticlesUsed.Count);
            }

            if (DungeonManager.mission == AssetLibrary.Get<StoryLibrary>().lordSzaregonMission)
            {
                BlackboxManager.StartCleanTask(new TaskExploEndingVictory());
                yield break;
            }

            // Fin
            yield return Execute(new TaskExploGoToArkMechanicus(MissionData.MISSION_STATE.SUCCESS, true));
        }

        private void OnDialogEventEndActionTriggered()
        {
            endMessageEnded = true;
        }
    }
}
