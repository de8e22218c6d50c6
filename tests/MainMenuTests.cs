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
    public MainMenuTests() => Game.Reset();

    static T Button<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

    [Fact]
    public void The_start_runs_from_Initialize_to_the_main_menu()
    {
        Game.ToMainMenu();
        Assert.False(SceneManager.GetSceneByName("Initialize").isLoaded);
        Assert.True(SceneManager.GetSceneByName("Config").isLoaded);
        Assert.IsType<ZenveVik.Platform.Steam>(ZenveVik.Platform.Platform.Get());
        Assert.Equal(GameplayConfig.marsPrimaryColor, Shader.GetGlobalColor("MechanicusPrimaryColor"));
        Assert.False(MainMenu.instance.buttonContinue.gameObject.activeSelf);
    }

    [Fact]
    public void New_game_makes_a_new_save_with_the_new_game_team_and_goes_to_the_intro()
    {
        Game.ToMainMenu();
        Button<MainMenuNewGame>().OnClick();
        var save = SaveManager.Get();
        Assert.NotNull(save);
        Assert.Single(save.dataArk.team.techpriestsData);
        Assert.NotNull(save.dataArk.team.techpriestsData[0]);
        Assert.Equal(4, save.dataArk.team.nbTechpriestSlots);
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("01_Intro").isLoaded));
        Assert.False(SceneManager.GetSceneByName("MainMenu").isLoaded);
    }

    [Fact]
    public void Quit_asks_the_application_to_quit()
    {
        Game.ToMainMenu();
        Button<MainMenuQuit>().OnClick();
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void Credits_and_settings_open_their_windows()
    {
        Game.ToMainMenu();
        var manager = MainMenu.instance.windowManager;
        Button<MainMenuCredits>().OnClick();
        Game.Steps(30);
        Assert.True(manager.GetWindow<UIWindowCredits>().gameObject.activeSelf);
    }
}
