/*
 * Copies the scene references held by this component into static fields, so that other dungeon
 * code reaches them through UIManager. Awake gathers every IUIElement under this object,
 * initializes and hides each one, then wires the pause, save, load and settings windows. The back
 * actions of the save, load and settings windows reopen the pause menu. GetUI looks up elements by
 * type. Load restores a save slot and sends the loading screen to the scene that matches the saved
 * state. Each Awake overwrites the statics, so they refer to the most recently awakened UIManager.
 */
namespace Mechanicus.Dungeon.UI
{
    using ZenveVik.Engine3D;

    using Mechanicus.ArkMechanicus.UI;
    using Mechanicus.Config;
    using Mechanicus.Dungeon.Blackbox.Tasks;
    using Mechanicus.Game;
    using Mechanicus.Saves;
    using Mechanicus.UI.Window;

    using UnityEngine;

    public class UIManager : MonoBehaviour
    {
        public static CameraShake cameraShake;

        /// <summary>
        /// Null until Awake runs, so GetUI must not be called earlier.
        /// </summary>
        private static IUIElement[] uis;

        public static UIHudContainer containerHudBattle;
        public static UIHudContainer containerHudExplo;

        public static UIWindowManager windowManager;

        public static Canvas canvas;

        [SerializeField]
        private UIHudContainer refContainerHudBattle;
        [SerializeField]
        private UIHudContainer refContainerHudExplo;

        [SerializeField]
        private UIWindowManager refWindowManager;

        public Camera uiCamera;
        public CameraShake refCameraShaker;

        private void Awake()
        {
            UIManager.windowManager = this.refWindowManager;
            // includeInactive is true so that elements whose objects start disabled are still
            // collected.
            UIManager.uis = this.GetComponentsInChildren<IUIElement>(true);
            UIManager.cameraShake = this.refCameraShaker;
            UIManager.containerHudBattle = this.refContainerHudBattle;
            UIManager.containerHudExplo = this.refContainerHudExplo;
            UIManager.canvas = this.GetComponentInChildren<Canvas>();

            foreach (var ui in UIManager.uis)
            {
                ui.Initialize();
                ui.Hide();
            }

            UIManager.windowManager.Initialize(() =>
            {
                UIArkMechanicus.IsLocked = false;
            });

            UIWindowMenuPauseDungeon uiMenuPause = UIManager.windowManager.GetWindow<UIWindowMenuPauseDungeon>();
            // The first callback resumes play by closing the window and re-enabling the input
            // provider. The second callback leaves for the main menu through the loading screen.
            uiMenuPause.Setup(windowManager, 
            ()=>
            {
                UIManager.windowManager.Close();
                ZenveVik.Inputs.InputManager.SetProviderActive(true);
            }, () =>
            {
                UILoading.Instance.GoTo(GameStateConfig.mainMenu);
            });


            UIWindowSaveGame uiSaveGame = UIManager.windowManager.GetWindow<UIWindowSaveGame>();
            uiSaveGame.Setup(UIManager.windowManager, () =>
            {
                UIManager.windowManager.Open(uiMenuPause);
            }, replaceSaveState =>
            {
                // Saving over an existing entry reuses its slot index, while quick save writes to
                // the index returned by SaveManager.GetLastUnusedIndex.
                TaskSaveGame.Save(SaveState.Data.TYPE.NORMAL, replaceSaveState.data.index);
            }, () =>
            {
                // On quick save
                TaskSaveGame.Save(SaveState.Data.TYPE.NORMAL, SaveManager.GetLastUnusedIndex());
            });

            UIWindowLoadGame uiLoadGame = UIManager.windowManager.GetWindow<UIWindowLoadGame>();
            uiLoadGame.Setup(UIManager.windowManager, () =>
            {
                UIManager.windowManager.Open(uiMenuPause);
            }, (saveState) =>
            {
                // The load window is closed before the save is applied and the scene change
                // begins.
                UIManager.windowManager.Close();
                this.Load(saveState);
            });

            UIWindowSettings uiSettings = UIManager.windowManager.GetWindow<UIWindowSettings>();
            uiSettings.Setup(() =>
            {
                UIManager.windowManager.Open(uiMenuPause);
            });

            Shader.SetGlobalFloat("HUBNOOSPHERE", 1.0f);
        }

        private void Update()
        {
        }

        public static T GetUI<T>() where T : class, IUIElement
        {
            foreach (var ui in UIManager.uis)
            {
                // Returns the first element of type T in the order GetComponentsInChildren
                // produced, or null when there is none.
                var casted = ui as T;
                if (casted != null)
                {
                    return casted;
                }
            }

            return null;
        }

        public static UIHud AddHud(UIHudContainer container, GameObject hudGameObject, Transform targetToFollow, Camera hudCamera)
        {
            // A null container yields null instead of throwing. RemoveHud has no such check, so
            // its container must not be null.
            if (container == null)
            {
                return null;
            }

            return container.Add(hudGameObject, targetToFollow, hudCamera);
        }

        public static UIHud AddHud(UIHudContainer container, GameObject hudGameObject, Vector3 targetToFollow, Camera hudCamera)
        {
            if (container == null)
            {
                return null;
            }

            return container.Add(hudGameObject, targetToFollow, hudCamera);
        }

        public static void RemoveHud(UIHudContainer container, GameObject gameObject)
        {
            container.Remove(gameObject);
        }

        private void Load(SaveState saveState)
        {
            // The slot is loaded first, because the saved state it sets decides the destination.
            // The dungeon state and the battle state both go to the dungeon scene with
            // DungeonManager.isLoadingSave set. Any other state loads the data but changes no
            // scene.
            GameLoadSaveState.Load(saveState.data.index);

            if (SaveManager.Get().IsState(SaveState.Data.STATE.ARK_MECHANICUS))
            {
                UILoading.Instance.GoTo(GameStateConfig.meta);
            }
            else if (SaveManager.Get().IsState(SaveState.Data.STATE.DUNGEON))
            {
                UILoading.Instance.GoTo(GameStateConfig.dungeon, () => {
                    Mechanicus.Dungeon.Data.Level.DungeonManager.isLoadingSave = true;
                });
            }
            else if (SaveManager.Get().IsState(SaveState.Data.STATE.BATTLE))
            {
                UILoading.Instance.GoTo(GameStateConfig.dungeon, () =>
                {
                    Mechanicus.Dungeon.Data.Level.DungeonManager.isLoadingSave = true;
                });
            }

        }
    }
}
