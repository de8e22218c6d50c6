/*
 * Rebuilds an exploration session from the dungeon save held by SaveManager. Each library player
 * is initialized with its matching saved node, and the saved Mechanicus entities are respawned and
 * hidden. The mission, awake gauge, modifiers, UI and canticles are then restored. Outside ROOM
 * test mode, it also shows the objectives, restores the deployment, creates the mission cinematic,
 * starts the ambiance, loads the dungeon and starts exploration. Finally it either relaunches the
 * saved battle, with TaskBattleLoad as the scene-loaded callback, or starts the exploration music.
 * Every sub-task is run with yield return Execute, so each one finishes before the next begins.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using System.Collections;
using UnityEngine;
using static Mechanicus.Dungeon.Data.Level.DungeonManager;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskExploLoad : Task, ITaskInstant
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public TaskExploLoad() {}

		public override IEnumerator Execute()
		{
			// Adding players to the state
			#region Players
			foreach (Player player in AssetLibrary.Get<DungeonLibrary>().players)
			{
                // This stays null when no saved player node carries this player, and null is then
                // what gets injected into TaskPlayerInit. The break means the first matching saved
                // node wins.
                SavedNode savedNodePlayer = null;
                foreach (SavedNode savedNode in SaveManager.Get().dataDungeon.state.players)
                {
                    NodePlayerData data = savedNode.GetData<NodePlayerData>();
					if (data.player == player)
					{
                        savedNodePlayer = savedNode;
						break;
					}
                }

                yield return Execute(new TaskPlayerInit(player).InjectData(savedNodePlayer));
			}

            
            #endregion

            #region MechanicusEntities
            foreach (SavedNode savedNode in SaveManager.Get().dataDungeon.team.mechanicusNodes)
            {
                IEntityMechanicus entity = savedNode.savedEntity.GetEntity<IEntityMechanicus>();
                // Entities are spawned at the fixed position (10000, 10000, 10000). The step
                // appended just below then hides their GameObjects.
                yield return Execute(new TaskEntitySpawnFactory(
                    entity,
                    Vector3.one * 10000
                ).InjectData(savedNode));
                // The entity is registered with the dungeon through its controllable node only
                // after its spawn task has finished.
                AddAction(new ActionDungeonMechanicusEntityAdd(entity.GetNodeControllable()));
                AppendStep(new StepGameObjectHide(entity.GetNode().Get().gameObject));
            }
            #endregion

            // The mission and ROOM checks further down read DungeonManager's static mission and
            // testMod through the using static import.
            AddAction(new ActionMissionSet(SaveManager.Get().dataDungeon.state.mission));
            // The gauge and modifiers are assigned here, before TaskDungeonModifierRefresh and the
            // awake-slot refresh step below are queued.
            DungeonManager.dungeonAwakeGauge = SaveManager.Get().dataDungeon.state.dungeonAwakeGauge;
            DungeonManager.SetDungeonModifiers(SaveManager.Get().dataDungeon.state.modifiers);

            // Activate UI
            AppendStep(new StepUICharactersSet(DungeonManager.GetAllMechanicusPlayable()));
            yield return Execute(new TaskDungeonModifierRefresh());
            AppendStep(new StepUIDungeonAwakeSlotsRefresh());
            // The displayed resources are the ark's resources plus the resourceData carried by the
            // Mechanicus, combined with the + operator.
            AppendStep(new StepUIResourceDataInitialize(SaveManager.Get().dataArk.resources.data + DungeonManager.GetMechanicus().data.resourceData));

            #region Canticles
            DungeonManager.canticles = SaveManager.Get().dataDungeon.team.canticles;
            DungeonManager.canticlesUsed = SaveManager.Get().dataDungeon.team.canticlesUsed;
            #endregion

            // In ROOM test mode this whole block is skipped: no dungeon load, no cinematic and no
            // exploration start. The battle section below still runs.
            if (testMod != TEST_MOD.ROOM)
			{
                #region Mission
                if (mission != null)
                {
                    // Start first objective
                    AppendStep(new StepUIObjectivesShowMission(mission.GetObjectives()));
                }
                #endregion

                #region Deployment
                SaveManager.Get().dataArk.currentDeployment = SaveManager.Get().dataDungeon.state.deployment;
                #endregion

                #region Cinematic
                if (mission != null && mission.cinematicPrefab != null)
                {
                    // The instance is stored on DungeonManager and initialized. Only after
                    // TaskObjectInitialize finishes does it receive the saved cinematic data.
                    Cinematic cinematicInstance = Object.Instantiate(mission.cinematicPrefab);
                    DungeonManager.cinematic = cinematicInstance;
                    yield return Execute(new TaskObjectInitialize(DungeonManager.cinematic.gameObject));
                    DungeonManager.cinematic.data = SaveManager.Get().dataDungeon.state.cinematicData;
                }
                #endregion

                #region Music
                yield return Execute(new TaskExploStartAmbiance());
                #endregion

                #region Load Dungeon
                yield return Execute(new TaskExploLoadDungeon());
                #endregion

                #region Start
                AppendStep(new StepUILoadingHide(2));
                // The start room is the saved room of the Mechanicus. TaskExploStart is also told
                // whether the save is in the BATTLE state.
                RoomTile startRoom = map.GetRoom(DungeonManager.GetMechanicus().data.room);
                yield return Execute(new TaskExploStart(
                    startRoom,
                    SaveManager.Get().IsState(SaveState.Data.STATE.BATTLE)));
                #endregion
            }

            #region Battle

            if (SaveManager.Get().IsState(SaveState.Data.STATE.BATTLE))
            {
                // Room data and template both come from the battle save. BattleSceneLoaded is
                // passed so that TaskBattleLoad runs once the battle scene is loaded.
                yield return Execute(new TaskExploLaunchBattle(SaveManager.Get().dataBattle.state.battleData.roomData, SaveManager.Get().dataBattle.state.battleData.template, BattleSceneLoaded));
            }
            else
            {
                AppendStep(new StepExplorationFmodMusicStart());
            }
            #endregion
        }

        /// <summary>
        /// This callback is handed to TaskExploLaunchBattle and only runs the battle load task.
        /// </summary>
        private IEnumerator BattleSceneLoaded()
        {
            yield return Execute(new TaskBattleLoad());
        }
    }
}
