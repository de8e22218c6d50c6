/*
 * Drives the main menu through its buttons and checks what each action does. The cases are the
 * start path out of the Initialize scene, a new game, quit, and the credits button that shows
 * while Space is held. Continue and load use saves written in the test, and the settings window
 * writes to the game config and PlayerPrefs. Every test ends with Game.NothingThrown after its
 * checks.
 */
using System.Linq;
using Mechanicus.Config;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

public class MainMenuTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one.
    /// </summary>
    public MainMenuTests() => Game.Reset();

    [Fact]
    public void The_start_runs_from_Initialize_to_the_main_menu()
    {
        Game.ToMainMenu();
        Assert.False(SceneManager.GetSceneByName("Initialize").isLoaded);
        Assert.True(SceneManager.GetSceneByName("Config").isLoaded);
        Assert.IsType<ZenveVik.Platform.Steam>(ZenveVik.Platform.Platform.Get());
        Assert.Equal(GameplayConfig.marsPrimaryColor, Shader.GetGlobalColor("MechanicusPrimaryColor"));
        // Continue stays hidden here because this test writes no save; the continue test shows it
        // after writing two.
        Assert.False(MainMenu.instance.buttonContinue.gameObject.activeSelf);
        Game.NothingThrown();
    }

    [Fact]
    public void New_game_makes_a_new_save_with_the_new_game_team_and_goes_to_the_intro()
    {
        Game.ToMainMenu();
        Game.Click("NewGame");
        var save = SaveManager.Get();
        Assert.NotNull(save);
        Assert.Single(save.dataArk.team.techpriestsData);
        Assert.NotNull(save.dataArk.team.techpriestsData[0]);
        // The team starts with one techpriest but has four slots for them.
        Assert.Equal(4, save.dataArk.team.nbTechpriestSlots);
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("01_Intro").isLoaded));
        Assert.False(SceneManager.GetSceneByName("MainMenu").isLoaded);
        Game.NothingThrown();
    }

    [Fact]
    public void Quit_asks_the_application_to_quit()
    {
        Game.ToMainMenu();
        Game.Click("Quit");
        Assert.True(Host.QuitRequested);
        Game.NothingThrown();
    }

    [Fact]
    public void Credits_shows_while_space_is_held_and_opens_its_window()
    {
        Game.ToMainMenu();
        var credits = MainMenu.instance.buttonCredits.gameObject;
        Assert.False(credits.activeSelf);
        Host.SetKey(KeyCode.Space, true);
        // Two frames let the menu's per-frame input handling see the held key before the check.
        Game.Steps(2);
        Assert.True(credits.activeSelf);

        Game.Click("Credits");
        Game.Steps(30);
        Assert.True(MainMenu.instance.windowManager.GetWindow<UIWindowCredits>().gameObject.activeSelf);
        Host.SetKey(KeyCode.Space, false);
        Game.Steps(2);
        Assert.False(credits.activeSelf);
        Game.NothingThrown();
    }

    /// <summary>A save of the hub written by the game: a new save state, then saved.</summary>
    static SaveState WriteHubSave()
    {
        SaveManager.New();
        SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL);
        // Spacing saves 20 ms apart keeps the times of back-to-back saves distinct, so the
        // newest-first order the tests check is well defined.
        System.Threading.Thread.Sleep(20);
        return SaveManager.Get();
    }

    [Fact]
    public void Continue_shows_only_with_a_save_and_loads_the_newest_into_the_hub()
    {
        Game.ToMainMenu();
        WriteHubSave();
        var newest = WriteHubSave();
        // The current save is unloaded and the game reset with keepSaves, so the menu has to find
        // both saves again after the reset.
        SaveManager.Unload();
        Game.Reset(keepSaves: true);
        Game.ToMainMenu();
        Assert.True(MainMenu.instance.buttonContinue.gameObject.activeSelf);

        Game.Click("Continue");
        // Continue must pick the second save written, the newest, not the first.
        Assert.Equal(newest.data.index, SaveManager.Get().data.index);
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkGlobal").isLoaded));
        Assert.Equal("ArkGlobal", SceneManager.GetActiveScene().name);
        Game.NothingThrown();
    }

    [Fact]
    public void Load_lists_the_saves_newest_first_and_the_chosen_one_is_loaded()
    {
        Game.ToMainMenu();
        var older = WriteHubSave();
        var newer = WriteHubSave();
        Game.Click("Load");
        Game.Steps(30);

        var window = MainMenu.instance.windowManager.GetWindow<UIWindowLoadGame>();
        Assert.True(window.gameObject.activeSelf);
        var rows = ((Transform)Blank.Get(window, "containerItems")).GetComponentsInChildren<UIWindowLoadGameItem>();
        // The rows come newest first, so the save written second heads the list.
        Assert.Equal(new[] { newer.data.index, older.data.index }, rows.Select(r => ((SaveState)Blank.Get(r, "saveState")).data.index));

        // Row 1 is the older save, which shows that loading follows the row chosen rather than
        // recency.
        Game.Click(rows[1].transform.Find("BtnLoad"));
        Assert.Equal(older.data.index, SaveManager.Get().data.index);
        Assert.True(SaveManager.Get().IsState(SaveState.Data.STATE.ARK_MECHANICUS));
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkGlobal").isLoaded));
        Game.NothingThrown();
    }

    [Fact]
    public void Settings_write_what_the_player_sets_to_the_game_settings_and_player_prefs()
    {
        Game.ToMainMenu();
        Game.Click("Settings");
        Game.Steps(30);
        var window = MainMenu.instance.windowManager.GetWindow<UIWindowSettings>();
        Assert.True(window.gameObject.activeSelf);

        ((UnityEngine.UI.Slider)Blank.Get(window, "sliderMasterVolume")).value = 0.25f;
        Game.Click((UnityEngine.UI.Toggle)Blank.Get(window, "toggleFullscreen"));
        // Fullscreen is read after the toggle but before Apply; after Apply the screen must match
        // it.
        var fullscreen = GameConfigSettings.Fullscreen;
        Game.Click(window.transform.Find("BtnApply"));

        Assert.Equal(0.25f, GameConfigSettings.VolumeMaster);
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("Settings_Volume_Master"));
        Assert.Equal(fullscreen, Screen.fullScreen);
        Game.NothingThrown();
    }
}
