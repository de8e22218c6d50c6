/*
 * Moves from exploration into a battle room. Execute hides the exploration view behind a post
 * effect and loading screen, waits until the timeline is empty, then loads the room scene
 * additively. OnSceneLoaded finds the room in the loaded scene, applies the template and sets
 * isEnded, which releases the wait. The room is handed to BattleManager, and the task ends with
 * either the custom end routine or a battle launch task.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using ZenveVik.AssetLibrary;
    using ZenveVik.Utils.Fmod;
    using ZenveVik.Utils.YieldInstruction;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Data.Libraries;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Timelines;
    using UnityEngine;
    using UnityEngine.SceneManagement;

    public class TaskExploLaunchBattle : Task
    {
        private RoomData                         roomData;
        private RoomTemplateData.TEMPLATE        template;
        private Room                             room;
        private bool                             isEnded;
        /// <summary>
        /// When set, this replaces the default TaskBattleLaunch at the end of Execute.
        /// </summary>
        private Func<IEnumerator>                onCustomEnd;

        public TaskExploLaunchBattle(RoomData roomData, RoomTemplateData.TEMPLATE template,
            Func<IEnumerator> onCustomEnd = null)
        {
            this.roomData = roomData;
            this.template = template;
            this.onCustomEnd = onCustomEnd;
        }

        public override IEnumerator Execute()
        {
            AssetLibrary.Get<SoundLibrary>().StopExploMusic();

            AddAction(new ActionUIHide());

            AppendStep(new StepUIPostFXMatrix(AssetLibrary
                .Get<UIDungeonLibrary>()
                .matPostFXBattleStart, 2));

            AppendStep(new StepUILoadingShow());
            // The timeline must finish its hide and loading steps before the exploration is hidden
            // and the scene load starts.
            yield return WaitUntilTimelineEmpty.Default;

            AddAction(new ActionExploHide());

            // Launch Room Scene
            if (DungeonManager.testMod != DungeonManager.TEST_MOD.ROOM)
            {
                // The handler is subscribed before LoadScene so it is in place for the load, and
                // it is removed once the wait ends.
                SceneManager.sceneLoaded += OnSceneLoaded;
                SceneManager.LoadScene(roomData.GetSceneName(), LoadSceneMode.Additive);

                // isEnded is set only by OnSceneLoaded.
                yield return new WaitUntil(() => isEnded);

                SceneManager.SetActiveScene(SceneManager.GetSceneByName(roomData.GetSceneName()));

                SceneManager.sceneLoaded -= OnSceneLoaded;

                BattleManager.room = this.room;
            }
            else
            {
                // In ROOM test mode no scene is loaded; BattleManager already holds the room, and
                // only the template is applied.
                BattleManager.room.SetTemplate(template);
            }

            // Wait Load Scene
            yield return new CustomWaitForNextFrame();

            if (onCustomEnd != null)
            {
                yield return onCustomEnd.Invoke();
                yield break;
            }

            BlackboxManager.StartCleanTask(new TaskBattleLaunch());
        }

        private void OnSceneLoaded(Scene scene, LoadSceneMode loadSceneMode)
        {
            for (var i = 0; i < scene.GetRootGameObjects().Length; i++)
    {
                // The first root object carrying a Room component takes the template.
                this.room = scene.GetRootGameObjects()[i].GetComponent<Room>();
                if (this.room == null) continue;

                this.room.SetTemplate(template);
                break;
    }

            // isEnded is set even when no Room was found, in which case room stays null.
            isEnded = true;
        }
    }
}
