/*
 * Runs the title screen. Awake publishes this object as the static instance, hides the Credits and
 * Continue buttons and resets two shader globals. Start loads the Config scene if it is missing,
 * starts the menu ambience and music, wires the load, credits and settings windows, shows Continue
 * when a save exists and starts the staggered fade-in of the menu entries. While Space is held,
 * particles and the credits button appear and two values are tweened to 1; releasing Space tweens
 * them back to 0. NewGame and OnClickBtnContinue share one static guard, so only the first of them
 * starts a scene change.
 */
using System.Collections;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using FMODUnity;
using Mechanicus.Config;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.UI;
using Mechanicus.Game;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using AnalyticsEvent = UnityEngine.Analytics.AnalyticsEvent;
using Debug = UnityEngine.Debug;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so the value outlives this object; Start resets it, and NewGame and
    /// OnClickBtnContinue set it so that any later click on either is ignored.
    /// </summary>
    static bool clicked;

    /// <summary>
    /// Assigned in Awake; the small button scripts reach windowManager and NewGame through it, so
    /// they need this menu to exist.
    /// </summary>
    public static MainMenu instance;

    private FmodEventInstance ambMenu;
    private FmodEventInstance mainMenu;
    public  UIWindowManager   windowManager;
    public  ParticleSystem    particleCaestus;
    public  PostProcessVolume postProcessVolumeNoosphere;
    public  Button            buttonCredits;
    public  Button            buttonContinue;
    /// <summary>
    /// Most recently updated save, picked in Start; null when no saves exist, which keeps Continue
    /// hidden and makes OnClickBtnContinue return early.
    /// </summary>
    SaveState lastSaveState;
    /// <summary>
    /// Read once by Start, which resets it to false and opens the credits window.
    /// </summary>
    public static bool fromEndGame = false;

    public MainMenuElements mainMenuElements;
    
    void Awake()
    {
        instance = this;
        // Starts at 0, the same value the Space-release tween returns to.
        Shader.SetGlobalFloat("Nooslider", 0);
        Shader.SetGlobalFloat("HUBNOOSPHERE", 1f);
        buttonCredits.gameObject.SetActive(false);
        buttonContinue.gameObject.SetActive(false);
    }

    IEnumerator Start()
    {
        // The flag is static, so it could still be true from an earlier visit to the menu; without
        // the reset every button would stay dead.
        clicked = false;
        if (!SceneManager.GetSceneByName("Config").isLoaded)
        {
            SceneManager.LoadScene("Config", LoadSceneMode.Additive);
            // SceneManager.LoadScene completes on the next frame, so yielding one frame lets the
            // Config scene load before the code below runs.
            yield return 0;
        }

        ambMenu  = new FmodEventInstance("event:/Ambiance/AMB_sfx_Menu_Intro");
        ambMenu.Start();
        mainMenu = new FmodEventInstance("event:/Music/M_Music_MainMenu");
        mainMenu.Start();

        Shader.SetGlobalColor("MechanicusPrimaryColor", GameplayConfig.marsPrimaryColor);
        Shader.SetGlobalFloat("MechanicusPrimaryIntensity", GameplayConfig.marsPrimaryIntensity);
        Shader.SetGlobalColor("MechanicusSecondaryColor", GameplayConfig.marsSecondaryColor);

        windowManager.Initialize();
        
        var uiLoadSave = windowManager.GetWindow<UIWindowLoadGame>();
        // The first callback only closes the window; the second closes it and then passes the
        // picked save to Load.
        uiLoadSave.Setup(windowManager, () => { windowManager.Close(); }, (saveState) =>
        {
            windowManager.Close();
            Load(saveState);
        });
        
        var uiCredits = windowManager.GetWindow<UIWindowCredits>();
        uiCredits.Setup(windowManager, () => { windowManager.Close(); });
        
        var uiSettings = windowManager.GetWindow<UIWindowSettings>();
        uiSettings.Setup(() => {  windowManager.Close(); });
        
        // Orders all saves by dateUpdated, newest first, and keeps the first one; for saves
        // updated at times 5 and 9 it keeps the one at 9, and an empty list gives null.
        lastSaveState = SaveManager.GetAllSaveStates().OrderByDescending(state => state.data.dateUpdated).FirstOrDefault();
        if (lastSaveState != null) buttonContinue.gameObject.SetActive(true);
        
        if (fromEndGame)
        {
            fromEndGame = false;
            windowManager.Open<UIWindowCredits>();
        }

        // The coroutine runs on this component, so it stops if the menu is destroyed before the
        // fade-in ends.
        StartCoroutine(mainMenuElements.Display());
    }
    
    void OnDestroy()
    {
        // Stops the music and ambience started in Start when the menu scene goes away.
        StopAmbient();
    }

    // Update is called once per frame
    void Update()
    {
        // Each tween is killed by its ID before a new 0.5 s tween starts, so a press or release
        // reverses from whatever value was reached instead of competing with the old tween.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            particleCaestus.gameObject.SetActive(true);
            buttonCredits.gameObject.SetActive(true);
            
            DOTween.Kill(TweenConfig.ID.TWEEN_ADJUST_COLOR);
            DOTween.To(() => Shader.GetGlobalFloat("Nooslider"), x => Shader.SetGlobalFloat("Nooslider", x), 1, 0.5f).SetId(TweenConfig.ID.TWEEN_ADJUST_COLOR);
            
            DOTween.Kill(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);
            DOTween.To(() => postProcessVolumeNoosphere.weight, x => postProcessVolumeNoosphere.weight = x, 1, 0.5f).SetId(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);
        }

        // Mirrors the press: hides the particles and credits button and fades both values back to
        // 0.
        if (Input.GetKeyUp(KeyCode.Space))
        {
            particleCaestus.gameObject.SetActive(false);
            buttonCredits.gameObject.SetActive(false);
            
            DOTween.Kill(TweenConfig.ID.TWEEN_ADJUST_COLOR);
            DOTween.To(() => Shader.GetGlobalFloat("Nooslider"), x => Shader.SetGlobalFloat("Nooslider", x), 0, 0.5f).SetId(TweenConfig.ID.TWEEN_ADJUST_COLOR);
            
            DOTween.Kill(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);
            DOTween.To(() => postProcessVolumeNoosphere.weight, x => postProcessVolumeNoosphere.weight = x, 0, 0.5f).SetId(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);
        }
    }

    private void StopAmbient()
    {
        ambMenu.Stop(3);
        mainMenu.Stop(1);
    }

    public void NewGame()
    {
        if (clicked) return;
        clicked = true;

        StopAmbient();

        AnalyticsEvent.GameStart();
        GameNewSaveState.NewGame();

        FmodConfig.StopMusic(1f);

        UILoading.Instance.GoTo(GameStateConfig.intro);
    }

    public void OnClickBtnContinue()
    {
        // The null check comes first, so a click with no save does not set the guard.
        if (lastSaveState == null) return;
        if (clicked) return;
        clicked = true;
        Load(lastSaveState);
    }
    
    /// <summary>
    /// Loads the save by its index and then chooses a destination from the state stored in the
    /// loaded save: ARK_MECHANICUS goes to meta, while DUNGEON and BATTLE both go to the dungeon
    /// with a callback that sets DungeonManager.isLoadingSave. For any other state the data is
    /// loaded, but no scene change starts.
    /// </summary>
    private void Load(SaveState saveState)
    {
        FmodConfig.StopMusic(1f);

        GameLoadSaveState.Load(saveState.data.index);

        if (SaveManager.Get().IsState(SaveState.Data.STATE.ARK_MECHANICUS))
        {
            UILoading.Instance.GoTo(GameStateConfig.meta);
            return;
        }

        if (SaveManager.Get().IsState(SaveState.Data.STATE.DUNGEON))
        {
            UILoading.Instance.GoTo(GameStateConfig.dungeon, () => { Mechanicus.Dungeon.Data.Level.DungeonManager.isLoadingSave = true; });
            return;
        }

        if (SaveManager.Get().IsState(SaveState.Data.STATE.BATTLE))
        {
            UILoading.Instance.GoTo(GameStateConfig.dungeon, () => { Mechanicus.Dungeon.Data.Level.DungeonManager.isLoadingSave = true; });
            return;
        }
    }
}
