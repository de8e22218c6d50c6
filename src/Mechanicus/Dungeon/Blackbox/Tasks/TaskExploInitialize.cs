/*
 * Runs the opening sequence of an exploration. When DungeonManager.testMod picks a dungeon or room
 * test it runs that test path and returns; otherwise it either loads the saved run or builds a new
 * one from the ark's current deployment. The new-run path fills DungeonManager with troops,
 * canticles, mission and seed, then calls Initialize, generates the dungeon from that seed, hides
 * the loading screen, starts in the map's start room and autosaves. Initialize comes before
 * generation on every new-game path, and it sets DungeonManager.cinematic, which TaskExploStart
 * later reads.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Game;
using Mechanicus.Saves;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.UI;
using Mechanicus.ArkMechanicus.UI;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploInitialize : Task
    {
        public override IEnumerator Execute()
        {
            // The global shader value is set before any branch, so test, loaded and new runs all
            // start with the same wall-fade setting.
            Shader.SetGlobalFloat("GLOBAL_WALL_FADE", 20f);

            // Each test mode returns right after its own setup; any other value falls through to
            // the normal load or new-game flow.
            switch (DungeonManager.testMod)
            {
                case DungeonManager.TEST_MOD.DUNGEON:
                    yield return TestDungeon();
                    yield break;
                case DungeonManager.TEST_MOD.ROOM:
                    yield return TestBattle();
                    yield break;
            }

            if (DungeonManager.isLoadingSave)
            {
                yield return Execute(new TaskExploLoad());

                // The flag is cleared only after the load task has finished, so anything running
                // during the load still sees isLoadingSave as true.
                DungeonManager.isLoadingSave = false;
            }
            else
            {
                // The troops are copied into a new List, so the list passed to
                // SetDeploymentEntitiesData is separate from the deployment's Troops collection.
                List<EntityData> entities = new List<EntityData>();

                foreach (EntityData entity in SaveManager.Get().dataArk.currentDeployment.Troops)
                {
                    entities.Add(entity);
                }

                DungeonManager.SetDeploymentEntitiesData(entities);
                DungeonManager.canticles = new List<Canticle>(SaveManager.Get().dataArk.currentDeployment.Canticles);

                // The seed check below reads DungeonManager.mission, which this action is expected
                // to have set.
                AddAction(new ActionMissionSet(SaveManager.Get().dataArk.currentDeployment.Mission));

                // With overrideSeed, the mission's fixed seed is used, so TaskExploGenerateDungeon
                // gets the same seed on every run; otherwise Random.Range with ints returns a
                // value from int.MinValue up to, but not including, int.MaxValue.
                if (DungeonManager.mission.overrideSeed)
                {
                    DungeonManager.missionSeed = DungeonManager.mission.seed;
                }
                else
                {
                    DungeonManager.missionSeed = Random.Range(int.MinValue, int.MaxValue);
                }

                AppendStep(new StepExplorationFmodMusicStart());
                yield return Initialize();
                yield return Execute(new TaskExploGenerateDungeon(DungeonManager.missionSeed));

                // The loading screen is hidden only after generation has finished and before the
                // start room is entered.
                AppendStep(new StepUILoadingHide(2f));

                yield return Execute(new TaskExploStart(DungeonManager.map.GetStartRoom()));

                // Autosave runs only on the new-run path, after the start task; a loaded save is
                // not saved again here.
                TaskSaveGame.Autosave();
            }
        }

        /// <summary>
        /// NEW_GAME creates a new save with the tutorial skipped and then runs the normal
        /// initialize, generate and start chain with whatever missionSeed already holds. No
        /// deployment, mission or seed is set here. LOAD_GAME loads the profile chosen on the
        /// DungeonTest component and restores it through TaskExploLoad.
        /// </summary>
        private IEnumerator TestDungeon()
        {
            AppendStep(new StepUILoadingShow());

            DungeonTest dungeonTest = DungeonManager.go.GetComponent<DungeonTest>();
            DungeonTest.STATE testState = dungeonTest.state;

            switch (testState)
            {
                case DungeonTest.STATE.NEW_GAME:
                    GameNewSaveState.NewGame();

                    SaveManager.Get().dataArk.SkipTutorial();

                    AppendStep(new StepExplorationFmodMusicStart());
                    yield return Initialize();
                    yield return Execute(new TaskExploGenerateDungeon(DungeonManager.missionSeed));

                    AppendStep(new StepUILoadingHide(2f));
                    yield return Execute(new TaskExploStart(DungeonManager.map.GetStartRoom()));
                    yield break;

                case DungeonTest.STATE.LOAD_GAME:
                    SaveManager.Load(dungeonTest.profileIndex);
                    yield return Execute(new TaskExploLoad());
                    break;
            }
        }

        /// <summary>
        /// NEW_GAME creates a new save, turns off battle dialog unless the RoomTest allows it,
        /// initializes and launches a battle at once with the exploration view hidden, and skips
        /// dungeon generation. LOAD_GAME restores the profile through GameLoadSaveState instead of
        /// SaveManager.Load.
        /// </summary>
        private IEnumerator TestBattle()
        {
            AppendStep(new StepUILoadingShow());

            RoomTest roomTest = BattleManager.room.GetComponent<RoomTest>();
            RoomTest.STATE testState = roomTest.GetState();

            switch (testState)
            {
                case RoomTest.STATE.NEW_GAME:
                    GameNewSaveState.NewGame();

                    SaveManager.Get().dataArk.SkipTutorial();

                    if (!roomTest.enableBattleDialog)
                    {
                        SaveManager.Get().dataArk.battle.DisableDialog();
                    }

                    yield return Initialize();

                    AddAction(new ActionBattleHide());

                    yield return Execute(new TaskBattleLaunch());
                    yield break;

                case RoomTest.STATE.LOAD_GAME:
                    GameLoadSaveState.Load(roomTest.profileIndex);
                    yield return Execute(new TaskExploLoad());
                    break;
            }            
        }

        /// <summary>
        /// Shared setup: starts the ambiance, runs one init task for each player in the
        /// DungeonLibrary, spawns the Mechanicus entities, then sets the UI to the playable
        /// characters that are not dead. The objectives and cinematic steps are skipped when
        /// DungeonManager.mission is null.
        /// </summary>
        private IEnumerator Initialize()
        {
            yield return Execute(new TaskExploStartAmbiance());

            foreach (Player player in AssetLibrary.Get<DungeonLibrary>().players)
            {
                yield return Execute(new TaskPlayerInit(player));
            }

            yield return Execute(new TaskExploSpawnMechanicusEntities());

            AppendStep(new StepUICharactersSet(DungeonManager.GetAllMechanicusPlayableNotDead()));

            if (DungeonManager.mission != null)
            {
                AppendStep(new StepUIObjectivesShowMission(DungeonManager.mission.GetObjectives()));
            }

            yield return Execute(new TaskDungeonAwakeInitialize());

            AppendStep(new StepUIResourceDataInitialize(SaveManager.Get().dataArk.resources.data));

            if (DungeonManager.mission != null && DungeonManager.mission.cinematicPrefab != null)
            {

                // The instance is stored on DungeonManager so that TaskExploStart can check its
                // DUNGEON_START trigger.
                Cinematic cinematicInstance = GameObject.Instantiate(DungeonManager.mission.cinematicPrefab);
                DungeonManager.cinematic = cinematicInstance;

                yield return Execute(new TaskObjectInitialize(cinematicInstance.gameObject));
            }
        }
    }
}
