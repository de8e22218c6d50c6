/*
 * Keeps one window manager for the hub and wires its pause, save, load, settings, reward, sector
 * and canticle windows. Awake keeps the newest instance and destroys the previous instance's
 * GameObject. Start sets up each window's callbacks: back actions reopen the pause menu, saving
 * writes ark data to the chosen slot or to a new slot, and loading closes the manager and then
 * picks a scene from the loaded state. Opening the pause menu or the reward sets
 * UIArkMechanicus.IsLocked, and the callback given to windowManager.Initialize clears it.
 */
using UnityEngine;
using Mechanicus.UI.Window;
using Mechanicus.Saves;
using Mechanicus.Dungeon.UI;
using Mechanicus.Game;
using Mechanicus.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.Missions;

namespace Mechanicus.ArkMechanicus.UI {
    public class UIArkMechanicusWindow : MonoBehaviour {
        public static UIArkMechanicusWindow instance;

        public UIWindowManager windowManager;

        private void Awake() {
            // A second instance destroys the first one's whole GameObject, so the newest always
            // wins.
            if (instance != null) {
                Destroy(instance.gameObject);
            }

            instance = this;
        }

        private void Start() {
            windowManager.Initialize(() => {
                UIArkMechanicus.IsLocked = false;
            });

            UIWindowMenuPause uiMenuPause = windowManager.GetWindow<UIWindowMenuPause>();
            // Resume closes the manager and quit goes to the main menu through the loading screen.
            uiMenuPause.Setup(windowManager, () => windowManager.Close(), () => UILoading.Instance.GoTo(GameStateConfig.mainMenu));

            UIWindowSaveGame uiWindowSaveGame = windowManager.GetWindow<UIWindowSaveGame>();

			// Back reopens the pause menu; the first handler overwrites the selected save's slot,
			// and the second saves to the index from GetLastUnusedIndex.
			uiWindowSaveGame.Setup(
                windowManager, 
                () => windowManager.Open(uiMenuPause), 
                (replaceSaveState) =>
                {
                    SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL, replaceSaveState.data.index);
                }, 
                () =>
                {
                    SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL, SaveManager.GetLastUnusedIndex());
                });

            UIWindowLoadGame uiWindowLoadGame = windowManager.GetWindow<UIWindowLoadGame>();
            uiWindowLoadGame.Setup(windowManager, () => windowManager.Open(uiMenuPause), (saveState) =>
            {
                // The manager is closed before loading starts.
                windowManager.Close();
                Load(saveState);
            });

            UIWindowSettings uiSettings = windowManager.GetWindow<UIWindowSettings>();
            uiSettings.Setup(() => windowManager.Open(uiMenuPause));


            UIArkMechRewardWindow uiReward = windowManager.GetWindow<UIArkMechRewardWindow>();
            uiReward.Setup(windowManager);

			UIWindowSector uiSector = windowManager.GetWindow<UIWindowSector>();
            uiSector.Setup(() =>
            {
                windowManager.Close();
            });

            UIWindowCanticleUnlock uiCanticle = windowManager.GetWindow<UIWindowCanticleUnlock>();
            uiCanticle.Setup(() =>
            {
                windowManager.Close();
            });
        }

        public void OpenMenuPause()
        {
            UIArkMechanicus.IsLocked = true;
            windowManager.Open<UIWindowMenuPause>();
        }

        /// <summary>
        /// The deployment is set before opening, so the window has its data when it opens.
        /// </summary>
        public static UIArkMechRewardWindow OpenReward(Deployment deployment) {
            UIArkMechanicus.IsLocked = true;
            instance.windowManager.GetWindow<UIArkMechRewardWindow>().SetDeployment(deployment);
            return instance.windowManager.Open<UIArkMechRewardWindow>();
        }

        public static T GetWindow<T>() where T : UIWindow
		{
			return instance.windowManager.GetWindow<T>();
		}

		/// <summary>
		/// Returns the opened window so the caller can attach onClose, which UIArkMechanicus uses
		/// to move its action queue forward.
		/// </summary>
		public static T Open<T>() where T : UIWindow
		{
			T window = instance.windowManager.GetWindow<T>();
			instance.windowManager.Open(window);

			return window;
		}

        /// <summary>
        /// After the save data loads, its state picks the scene: Ark Mechanicus goes to the meta
        /// scene, while dungeon and battle both go to the dungeon scene with isLoadingSave set in
        /// the callback; any other state does nothing.
        /// </summary>
        void Load(SaveState saveState)
        {
            GameLoadSaveState.Load(saveState.data.index);

            if (SaveManager.Get().IsState(SaveState.Data.STATE.ARK_MECHANICUS))
            {
                UILoading.Instance.GoTo(GameStateConfig.meta);
            }
            else if (SaveManager.Get().IsState(SaveState.Data.STATE.DUNGEON))
            {
                UILoading.Instance.GoTo(GameStateConfig.dungeon, () =>
                {
                    DungeonManager.isLoadingSave = true;
                });
            }
            else if (SaveManager.Get().IsState(SaveState.Data.STATE.BATTLE))
            {
                UILoading.Instance.GoTo(GameStateConfig.dungeon, () =>
                {
                    DungeonManager.isLoadingSave = true;
                });
            }
        }
    }
}
