/*
 * Boots the game from the Initialize scene. Start waits a few frames, applies default settings,
 * starts the platform layer with a SteamConfig, picks the localization language, loads the Config
 * scene and sets global shader colors. It then chains the logo, the intro video and a loading
 * screen through callbacks, and the loading screen runs GoToMainMenu, which swaps the Initialize
 * scene for MainMenu. While this object lives, Update pumps the platform every frame and OnDestroy
 * shuts it down.
 */
using System.Collections;
using ZenveVik.Platform;
using ZenveVik.TimeManager;
using I2.Loc;
using Mechanicus.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Mechanicus.Game
{
    public class GameInitialize : SerializedMonoBehaviour
    {
        [SerializeField]
        private GameInitializeLogo logo = null;

        [SerializeField]
        private GameInitializeVideo video = null;

        [ShowInInspector]
        public SaveState Save
        {
            get { return SaveManager.Get(); }
        }

        void Awake()
        {
            logo.Initialize();
            video.Initialize();
        }

        IEnumerator Start()
        {
            // Yielding 0 from a coroutine resumes on the next frame, so setup starts two frames
            // after Start.
            yield return 0;
            yield return 0;
            GameConfigSettings.SetDefaultSettings();

            Platform.Initialize(new SteamConfig());

            // System languages not listed here leave LocalizationManager.CurrentLanguage as it
            // was.
            switch (Platform.Get().GetLanguage())
            {
                case SystemLanguage.French:
                    LocalizationManager.CurrentLanguage = "French";
                    break;
                case SystemLanguage.German:
                    LocalizationManager.CurrentLanguage = "German";
                    break;
                case SystemLanguage.Spanish:
                    LocalizationManager.CurrentLanguage = "Spanish";
                    break;
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseSimplified:
                case SystemLanguage.ChineseTraditional:
                    LocalizationManager.CurrentLanguage = "Chinese (Simplified)";
                    break;
                case SystemLanguage.Russian:
                    LocalizationManager.CurrentLanguage = "Russian";
                    break;
                case SystemLanguage.English:
                    LocalizationManager.CurrentLanguage = "English";
                    break;
            }

            if (!SceneManager.GetSceneByName("Config").isLoaded)
            {
                // LoadScene does not finish within this call, because the scene is in place only
                // from a later frame; the two frame waits below follow this load.
                SceneManager.LoadScene("Config", LoadSceneMode.Additive);
            }

            yield return 0;
            yield return 0;

            Shader.SetGlobalColor("MechanicusPrimaryColor", GameplayConfig.marsPrimaryColor);
            Shader.SetGlobalFloat("MechanicusPrimaryIntensity", GameplayConfig.marsPrimaryIntensity);
            Shader.SetGlobalColor("MechanicusSecondaryColor", GameplayConfig.marsSecondaryColor);

            // Control continues only through callbacks: LogoEnded starts the video, and VideoEnded
            // hands GoToMainMenu to the loading screen.
            yield return StartCoroutine(logo.Begin(LogoEnded));
        }

        private void LogoEnded()
        {
            StartCoroutine(video.Begin(VideoEnded));
        }

        private void VideoEnded()
        {
            UILoading.Instance.Show(0.3f, GoToMainMenu);
        }

        void Update()
        {
            Platform.Update();
        }

        void OnDestroy()
        {
            Platform.OnDestroy();
        }

        private void OnApplicationQuit()
        {
            if (!Application.isEditor)
            {
                // Killing the process ends it at once and skips any further shutdown. The editor
                // check keeps this from closing the editor itself.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        private IEnumerator GoToMainMenu()
        {
            AsyncOperation unloadInitialize = SceneManager.UnloadSceneAsync("Initialize");
            while (!unloadInitialize.isDone)
            {
                yield return 0;
            }

            AsyncOperation loadMainMenu = SceneManager.LoadSceneAsync("MainMenu", LoadSceneMode.Additive);
            while (!loadMainMenu.isDone)
            {
                yield return 0;
            }

            SceneManager.SetActiveScene(SceneManager.GetSceneByName("MainMenu"));
            UILoading.Instance.Hide(0.3f);
        }
    }
}
