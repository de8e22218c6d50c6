/*
 * Drives the hub screen: Awake copies the inspector references into static fields so other code
 * can reach the story manager, tutorial launcher, camera and techpriest panel, and Start switches
 * off the direct children, waits two frames, initializes every window and IInitializable, then
 * either runs the intro tutorial or handles the return from a mission. The mission return is built
 * on a UIActionQueue: each enqueued step opens a window or dialog and calls actionQueue.Next from
 * its close callback, so the reward, canticle unlocks, sector unlocks, achievement check and
 * autosave appear one after another. The static helpers change the visible window by leaving each
 * enabled IArkMechWindow, activating the target and raising OnChangeScene. IsLocked is shared
 * static state that the window helpers set and that is cleared when the manager's init callback
 * runs and on destroy.
 */
using Mechanicus.Saves;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using ZenveVik.AssetLibrary;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Data.Missions;
using UnityEngine.SceneManagement;
using Mechanicus.Config;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.Data.Libraries;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Canticles;
using ZenveVik.Platform;
using ZenveVik.TimeManager;
using Mechanicus.UI.Window;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechanicus : MonoBehaviour
	{
		/// <summary>
		/// Raised at the end of ChangeSceneUI, after the new window has been activated and
		/// selected.
		/// </summary>
		public static event Action<IArkMechWindow> OnChangeScene;
		public const float transitionSpeed = 0.5f;
		/// <summary>
		/// Static, so it outlives this object; OnDestroy clears it so a later hub does not start
		/// locked.
		/// </summary>
		public static bool IsLocked { get; set; }
		[SerializeField]
		UIArkMechNavButton navButtonDefault;
		/// <summary>
		/// Steps run one at a time: a step starts when the previous one calls actionQueue.Next,
		/// usually from a window's onClose.
		/// </summary>
		UIActionQueue actionQueue = new UIActionQueue();
		/// <summary>
		/// Set in Awake; GetWindow, DisplaySectorUI and ChangeSceneUI use it without a null check,
		/// so they need this component to have woken.
		/// </summary>
		public static UIArkMechanicus instance;

		[SerializeField]
		GameObject HUD;
		[SerializeField]
		UIArkMechStoryManager refStoryManager;
		[SerializeField]
		TutoLauncher refTutoLauncher;
		[SerializeField]
		UIArkMechCamera refUiCamera;
		[SerializeField]
		UIArkMechResources refUiResources;
		[SerializeField]
		UIArkMechTechpriestMission refUiTechpriestMission;
		[SerializeField]
		private UIArkMechNav refUiNav;
		[SerializeField]
		private UIArkMechAwakeningGauge awakeningGauge;


		/// <summary>
		/// Static copies of the serialized references, filled in Awake; they read null before that.
		/// </summary>
		public static UIArkMechStoryManager storyManager;
		public static TutoLauncher tutoLauncher;
		public static UIArkMechCamera uiCamera;
		public static IArkMechWindow currentWindow;
		public static UIArkMechTechpriestMission uiTechpriestMission;

		void Awake()
		{
			// Setup instances
			instance = this;
			storyManager = refStoryManager;
			storyManager.gameObject.SetActive(true);
			tutoLauncher = refTutoLauncher;
			tutoLauncher.gameObject.SetActive(true);
			uiCamera = refUiCamera;
			uiCamera.gameObject.SetActive(true);
			uiTechpriestMission = refUiTechpriestMission;

			Shader.SetGlobalFloat("HUBNOOSPHERE", 1.0f);
		}

		/// <summary>
		/// Runs as a coroutine so it can wait frames before initializing windows.
		/// </summary>
		IEnumerator Start()
		{
			// Iterating a Transform visits only direct children, so deeper objects keep their own
			// active state.
			foreach (Transform t in transform)
			{
				t.gameObject.SetActive(false);
			}

			// Everything below runs two frames after Start begins.
			yield return null;
			yield return null;

			// Runs on every hub start, so the blueprint unlock is requested again each time the
			// DLC is present.
			if (Platform.Get().HasDlc(DlcConfig.DLC_OMNISSIAH_EDITION))
			{
				SaveManager.Get().dataArk.tech.UnlockBlueprint(AssetLibrary.Get<MechanicusLibrary>().arcScourgeBlueprint);
			}

			// GameObjects don't load with inactive components, activate everything
			foreach (IArkMechWindow window in GetComponentsInChildren<IArkMechWindow>(true))
			{
				// Each window is active only while Init runs and ends inactive, so none shows
				// until ChangeSceneUI activates one.
				window.GetGameObject().SetActive(true);
				window.Init();
				window.GetGameObject().SetActive(false);
			}

			// Initialize buttons
			foreach (IInitializable windows in GetComponentsInChildren<IInitializable>(true))
			{
				windows.Initialize();
			}
			// The HUD's components get their own pass because HideSectorsUI and ShowSectorsUI
			// handle the HUD as a separate object.
			foreach (IInitializable windows in HUD.GetComponentsInChildren<IInitializable>(true))
			{
				windows.Initialize();
			}


			// Start
			if (SceneManager.GetSceneByName("ArkGlobal").isLoaded)
			{
				// Reload Ark cause already loaded (Osiris place the canvas in this scene)
				navButtonDefault.DispatchArkMechNavButtonPressed();
			}

			// Called last, after every window has been initialized, because it sets up mission
			// buttons and may open windows.
			Initialize();
		}

		private void OnDestroy()
		{
			IsLocked = false;
		}

		/// <summary>
		/// Chooses between the intro tutorial chain and the mission-return handling based on the
		/// saved story state.
		/// </summary>
		void Initialize()
		{
			// Setup
			GetComponentInChildren<UIArkMechWindowMission>(true).SetupMissionButtons();

			// Show tutorial if not ended or
			// Show the end mission (for tests)
			if (!SaveManager.Get().dataArk.story.IsIntroTutorialEnded())
			{
				LaunchIntroTutorial();
			}
			else
			{
				LaunchRewardScreen();
			}

		}


		public void HideNavControl()
		{
			refUiNav.Hide();
		}

		public void HideResources()
		{
			refUiResources.Hide();
		}



		#region Intro tutorial
		/// <summary>
		/// Starts a callback chain: first dialog, then IntroTutorialUnlockSector, then
		/// IntroTutorialDialog2 when the sector window closes, then IntroTutorialDeploy.
		/// </summary>
		void LaunchIntroTutorial()
		{
			storyManager.StartStory(AssetLibrary.Get<StoryLibrary>().arkMech01Intro.messages, IntroTutorialUnlockSector, false, false);
		}

		void IntroTutorialUnlockSector()
		{
			var window = UIArkMechanicusWindow.Open<UIWindowSector>();
			window.SetupSector(AssetLibrary.Get<MechanicusLibrary>().agrolekhSector); // Planet tutorial
			window.onClose = IntroTutorialDialog2;
			// The sector is saved as unlocked as soon as the window opens, not when it closes.
			SaveManager.Get().dataArk.story.AddUnlockedSector(AssetLibrary.Get<MechanicusLibrary>().agrolekhSector);
		}

		void IntroTutorialDialog2()
		{
			storyManager.StartStory(AssetLibrary.Get<StoryLibrary>().arkMech02Intro.messages, IntroTutorialDeploy, false, false);
		}

		void IntroTutorialDeploy()
		{
			TutoLauncher.LaunchDeploy();
		}
		#endregion
		#region Reward
		void LaunchRewardScreen()
		{
			// Back from mission
			Deployment deployment = SaveManager.Get().dataArk.currentDeployment;
			// Only the tutorial dungeon mission takes the scripted path; any other mission, or no
			// deployment, goes to the queued reward flow.
			if (deployment != null && deployment.Mission != null && deployment.Mission == AssetLibrary.Get<StoryLibrary>().tutorialDungeon.mission)
			{
				// Back from tutorial mission
				BackFromTutorialMission(deployment);
			}
			else
			{
				// Back from standard mission

				// Update stats
				SaveManager.Get().dataArk.gameStats.LogStats();

				// Clear actions queue
				actionQueue.Clear();
				// Becomes true only when a deployment with a mission came back, and decides
				// whether the autosave step is queued.
				bool needAutoSave = false;

				// Deployment exist acts like the audio transition bypass
				if (deployment != null && deployment.Mission != null)
				{
					needAutoSave = true;
					
					// Save current deployment (to avoid deploying again if mission failed)
					SaveManager.Get().dataArk.deployments.Add(deployment);
					
					// Compute mission reward
					// Need to use this weird + stats because of the "this" problem 
					StatsContainer tmpSTatsContainer = SaveManager.Get().dataArk.gameStats; 
					// The summed stats replace gameStats, so the canticle check below tests totals
					// that include this mission.
					StatsContainer newStatsContainer = tmpSTatsContainer + deployment.stats; 
					SaveManager.Get().dataArk.gameStats = newStatsContainer;

					List<Canticle> canticlesUnlocked = AssetLibrary.Get<MechanicusLibrary>().canticleConfig.GetAllCanticles().FindAll((c) => c.IsUnlocked(SaveManager.Get().dataArk.gameStats));
					List<Canticle> canticlesOwned = SaveManager.Get().dataArk.canticles.owneds.ToList();
					// New canticles are the ones unlocked by the new totals but not yet owned; for
					// example, with A, B and C unlocked and only A owned, B and C are added and
					// each gets its own window.
					List<Canticle> canticlesUnlockedThisMission = canticlesUnlocked.FindAll((c) => ! canticlesOwned.Contains(c));
					
					// Add to unlocked list and saves list
					foreach(Canticle canticle in canticlesUnlockedThisMission){
						// Ownership is written to the save before any unlock window is shown.
						SaveManager.Get().dataArk.canticles.owneds.Add(canticle);
					}

                    // The reward window is the first step, so it appears before any canticle or
                    // sector window.
                    actionQueue.EnqueueAction(() =>
					{
						ArkMechanicusConfig.ForceRefresh();

                        // Open reward window
                        UIArkMechRewardWindow uiReward = UIArkMechanicusWindow.OpenReward(deployment);
						uiReward.onClose = () =>
						{
							// The mission is recorded as done only when the reward window closes.
							SaveManager.Get().dataArk.story.AddMissionDone(deployment, deployment.Mission, deployment.missionState);

							actionQueue.Next();
						};
					});

					// Unlock canticles
					foreach (Canticle canticle in canticlesUnlockedThisMission)
					{
						// A local copy gives each queued lambda its own canticle.
						Canticle unlocked = canticle;
						actionQueue.EnqueueAction(() =>
						{
							UIWindowCanticleUnlock uiCanticle = UIArkMechanicusWindow.Open<UIWindowCanticleUnlock>();
							uiCanticle.Populate(unlocked);

							uiCanticle.onClose = actionQueue.Next;
						});

						actionQueue.EnqueueAction(() =>
						{
							// Leaves a 0.2-second gap between one canticle window closing and the
							// next step starting.
							TimeManager.Delay(0.2f, actionQueue.Next);
						});

					}

					// Report
					ReportLevelComplete(deployment, canticlesUnlockedThisMission.Count);
				}

				if (SaveManager.Get().dataArk.story.IsIntroTutorialEnded())
				{
					// The steps for each sector are only built when this step runs, so
					// GetSectorsToUnlock is read after the reward and canticle windows have
					// closed.
					actionQueue.EnqueueAction(() =>
					{
						foreach (SectorConfig sectorConfig in SaveManager.Get().dataArk.story.GetSectorsToUnlock())
						{
							SectorConfig config = sectorConfig;

							// A sector with no introduction dialog, or an empty one, gets only its
							// sector window.
							if (config.introductionDialog != null && config.introductionDialog.Count > 0)
							{
								actionQueue.EnqueueAction(() =>
								{
									storyManager.StartStory(config.introductionDialog, actionQueue.Next, true, true);
								});
							}

							actionQueue.EnqueueAction(() =>
							{
								UIWindowSector uiSelectPlanet = UIArkMechanicusWindow.Open<UIWindowSector>();
								uiSelectPlanet.SetupSector(config);
								uiSelectPlanet.onClose = actionQueue.Next;

								// switch is done when the window is closed so the new UI element will have the "new" mark but the unlock configs will have "used" mark
								SaveManager.Get().dataArk.story.AddUnlockedSector(config);
							});
						}
						actionQueue.EnqueueAction(() => {
							// The achievement is unlocked once OverallNecronCountdown reaches 50
							// or more.
							if (SaveManager.Get().dataArk.story.OverallNecronCountdown >= 50) {
								Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_9);
							}

							// Rebuilds the mission buttons so newly unlocked sectors are included.
							GetComponentInChildren<UIArkMechWindowMission>(true).SetupMissionButtons();

							actionQueue.Next();
						});

						if (needAutoSave)
						{
							// This step never calls actionQueue.Next, so it is the last step run
							// in this pass.
							actionQueue.EnqueueAction(() =>
							{
								ArkMechanicusManager.AutosaveMeta();
							});
						}

						// Moves on to the steps queued just above.
						actionQueue.Next();
					});
				}

				// Starts the queue; until this call nothing queued in this method has run.
				actionQueue.Next();
			}
		}

		/// <summary>
		/// Sends a LevelComplete or LevelFail analytics event with counts from the deployment, and
		/// returns without sending anything if the deployment or its mission is null.
		/// </summary>
		void ReportLevelComplete(Deployment deployment, int canticlesUnlocked)
		{
			if (deployment == null)
			{
				return;
			}
			if (deployment.Mission == null)
			{
				return;
			}

			string missionName = deployment.Mission.name;

			int techpriestsDead = 0;

			if (deployment.techpriestResult != null)
			{
				foreach (KeyValuePair<TechpriestData, Deployment.TechpriestDataResult> pair in deployment.techpriestResult)
				{
					if (pair.Value != null)
					{
						if (pair.Value.dead)
						{
							techpriestsDead++;
						}
					}
				}
			}

			// Counts each zero in every troop's lifeCurrents list, so a troop with values 0, 5 and
			// 0 adds 2; troops_total counts dictionary entries instead.
			int troopsDead = 0;

			if (deployment.troopResult != null)
			{
				foreach (KeyValuePair<EntityData, Deployment.TroopDataResult> pair in deployment.troopResult)
				{
					if (pair.Value != null)
					{
						if (pair.Value.lifeCurrents != null)
						{
							foreach (int lC in pair.Value.lifeCurrents)
							{
								if (lC == 0)
								{
									troopsDead++;
								}
							}
						}
					}
				}
			}

			Dictionary<string, object> analyticsData = new Dictionary<string, object>
			{
				{ "awakening", (int)deployment.awakeGauge.GetCurrentAlarmLevel() },
				{ "canticles_unlocked", canticlesUnlocked },
				{ "blackstone_found", deployment.DataEarnedTotal },
				{ "techpriests_total", deployment.techpriestResult == null ? 0 : deployment.techpriestResult.Count },
				{ "techpriests_killed", techpriestsDead },
				{ "troops_total", deployment.troopResult == null ? 0 : deployment.troopResult.Count },
				{ "troops_killed", troopsDead },
				{ "necrons_killed", deployment.stats == null ? 0 : deployment.stats.kills },
			};

			// Only SUCCESS is reported as complete; every other mission state is reported as a
			// failure.
			if (deployment.missionState == MissionData.MISSION_STATE.SUCCESS)
			{
				AnalyticsEvent.LevelComplete(missionName, analyticsData);
			}
			else
			{
				AnalyticsEvent.LevelFail(missionName, analyticsData);
			}
		}

		/// <summary>
		/// Scripted return from the tutorial dungeon: it resets blackstone to the new-game amount,
		/// shows the shop sector instead of the mission sector, and starts the main-goal dialog
		/// chain.
		/// </summary>
		void BackFromTutorialMission(Deployment deployment)
		{
			// Compute result data
			ArkMechanicusConfig.ResourceDataOwned = AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.newGameResourceBlackstone;

			// Set new scene (but cinematic is supposed to be playing so there is no need for the effect)
			ArkMechanicusManager.GetSector<ArkMechSectorMission>().GetGameObject().SetActive(false);
			ArkMechanicusManager.GetSector<ArkMechSectorShop>().GetGameObject().SetActive(true);
			((IArkMechSector)ArkMechanicusManager.GetSector<ArkMechSectorShop>()).Select();

			#region Dialogs

			// Chain: MainGoal1 dialog, MainGoal2 gauge and tutorial popup, MainGoal3 dialog, the
			// Ekropis sector window, then a glitch and BackFromTutorialMissionEnd.
			BackFromTutorialMissionUnlockMainGoal1();
			#endregion

			// Empty deployment
			SaveManager.Get().dataArk.currentDeployment = null;
		}

		void BackFromTutorialMissionUnlockMainGoal1()
		{
			List<StoryManager.StoryMessage> storyMessages = AssetLibrary.Get<StoryLibrary>().arkMechMainGoalDialog1.messages;
			storyManager.StartStory(storyMessages, BackFromTutorialMissionUnlockMainGoal2, false, false);
		}

		void BackFromTutorialMissionUnlockMainGoal2()
		{
			// The awakening gauge is shown before its tutorial popup is opened.
			awakeningGauge.Show();

			UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubActionsAwakening.messages, SaveManager.Get().dataArk.story.tutoHubActionsAwakening, BackFromTutorialMissionUnlockMainGoal3);
		}

		void BackFromTutorialMissionUnlockMainGoal3()
		{
			List<StoryManager.StoryMessage> storyMessages = AssetLibrary.Get<StoryLibrary>().arkMechMainGoalDialog2.messages;
			storyManager.StartStory(storyMessages, BackFromTutorialMissionUnlockSector, false, true);
		}
		

		void BackFromTutorialMissionUnlockSector()
		{
			var window = UIArkMechanicusWindow.Open<UIWindowSector>();
			window.SetupSector(AssetLibrary.Get<MechanicusLibrary>().ekropisSector); // Planet 1
			window.onClose = BackFromTutorialMissionGoToMission;
			// As in the intro tutorial, the sector is saved as unlocked when its window opens.
			SaveManager.Get().dataArk.story.AddUnlockedSector(AssetLibrary.Get<MechanicusLibrary>().ekropisSector);
		}

		void BackFromTutorialMissionGoToMission()
		{
			uiCamera.Glitch();
			// The sectors switch 0.25 seconds after the glitch starts, so the swap happens under
			// the effect.
			TimeManager.Delay(0.25f, BackFromTutorialMissionEnd);
		}

		void BackFromTutorialMissionEnd()
		{
			// Reverses the swap made in BackFromTutorialMission, bringing the mission sector back.
			ArkMechanicusManager.GetSector<ArkMechSectorMission>().GetGameObject().SetActive(true);
			ArkMechanicusManager.GetSector<ArkMechSectorShop>().GetGameObject().SetActive(false);

			// End tutorial
			SaveManager.Get().dataArk.story.EndBackFromTutorial();

			// Shows the nav bar, resources and techpriest mission panel again.
			refUiNav.Show();
			refUiResources.Show();
			refUiTechpriestMission.Show();
			GetComponentInChildren<UIArkMechWindowMission>(true).SetupMissionButtons();


            // A null callback, so nothing else in this chain follows this popup.
            UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubMissions.messages, SaveManager.Get().dataArk.story.tutoHubMissions, null);

            // The autosave comes after the story flag, the panels and the mission buttons have
            // been updated.
            ArkMechanicusManager.AutosaveMeta();
		}
		#endregion


		/// <summary>
		/// Searches inactive children too and returns the first match.
		/// </summary>
		public static T GetWindow<T>() where T : IArkMechWindow
		{
			return instance.GetComponentInChildren<T>(true);
		}

		/// <summary>
		/// Falls back to currentWindow when no window is given; the sound plays only if a window
		/// with a GameObject exists, while the camera glitch always plays.
		/// </summary>
		public static void Glitch(IArkMechWindow window = null)
		{
			if (window == null)
			{
				window = currentWindow;
			}

			if (window != null && window.GetGameObject() != null)
			{
				FmodExtensions.SafePlayOneShotAttached(window.GetGameObject(), "event:/SFX/Glitch/M_HUB_Glitch");
			}

			uiCamera.Glitch();
		}

		/// <summary>
		/// The glitch starts at once, and ChangeSceneUI then waits 0.25 seconds so that the window
		/// swap happens during the effect.
		/// </summary>
		public static void DisplaySectorUI(IArkMechWindow window, bool glitch = false)
		{
			if (glitch)
			{
				Glitch(window);
			}

			instance.StartCoroutine(ChangeSceneUI(window, glitch));
		}

		/// <summary>
		/// Does nothing until an instance exists; the HUD is turned off along with this object.
		/// </summary>
		public static void HideSectorsUI()
		{
			if (instance == null)
			{
				return;
			}

			instance.gameObject.SetActive(false);
			instance.HUD.SetActive(false);
		}

		public static void ShowSectorsUI() 
		{
			if (instance == null)
			{
				return;
			}

			instance.gameObject.SetActive(true);
			instance.HUD.SetActive(true);
		}

		/// <summary>
		/// Sets currentWindow before the wait, so a Glitch call during the delay targets the new
		/// window.
		/// </summary>
		static IEnumerator ChangeSceneUI(IArkMechWindow window, bool glitch = false)
		{
			currentWindow = window;

			if (glitch)
			{
				yield return new WaitForSeconds(0.25f);
			}

			// Without the include-inactive flag only active windows are found; if the target is
			// already active, it is left and turned off, then turned on and selected again.
			foreach (IArkMechWindow w in instance.GetComponentsInChildren<IArkMechWindow>())
			{
				if (w.IsEnable())
				{
					w.Leave();
					w.GetGameObject().SetActive(false);
				}
			}

			window.GetGameObject().SetActive(true);
			window.Select();

			if (OnChangeScene != null)
			{
				OnChangeScene(window);
			}

			yield return null;
		}
	}
}
