/*
 * Drives the new-game intro and the main menu's load window through simulated input and stepped
 * frames, then checks which clips played, the dialogue text, the save data and the loaded scenes.
 * Playing reports which listed intro clip is running. Play advances one frame of clicking and
 * dialogue continuing while collecting the text shown. The first two tests call both inside
 * StepUntil loops. xUnit builds a new instance for every test, so the constructor's reset runs
 * before each one.
 */
using System.Collections.Generic;
using System.Linq;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Cutscenes;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;
using ZenveVik.AssetLibrary;

public class IntroTests
{
    public IntroTests() => Game.Reset();

    /// <summary>
    /// The order here is the order the first test expects the clips to be first seen, and Playing
    /// recognises only components whose type name appears in this list.
    /// </summary>
    static readonly string[] Clips = { "IntroWarhammerText1", "IntroDialogFaustiniusReditus", "IntroTimePassing", "IntroDialogIntroduiceCharacters", "IntroTravelWarp", "IntroLeaveWarp" };

    /// <summary>The intro's clip playing now, or null.</summary>
    internal static string Playing() => Object.FindObjectsOfType<MonoBehaviour>()
        .FirstOrDefault(c => Clips.Contains(c.GetType().Name) && (bool)Blank.Get(c, "isPlaying"))?.GetType().Name;

    /// <summary>One frame of a player going through the intro: a click, then the continue button of a dialogue under way.</summary>
    internal static void Play(List<string> messages)
    {
        // Mouse button 0 is held for one step and then released, so the press spans a single
        // frame.
        Host.SetMouseButton(0, true);
        Host.Step();
        Host.SetMouseButton(0, false);
        foreach (var story in Object.FindObjectsOfType<StoryManager>().Where(s => s.InProgress()))
        {
            var shown = ((UIStoryMessage)Blank.Get(story, "uiStoryMessage")).text.GetComponent<TMPro.TextMeshProUGUI>().text;
            // Empty text and repeats are skipped, so a message shown over many frames is recorded
            // once, in first-seen order.
            if (shown != "" && !messages.Contains(shown)) messages.Add(shown);
            Game.Click((UnityEngine.UI.Button)Blank.Get(story, "btnContinue"));
        }
        Host.Step();
    }

    [Fact]
    public void New_game_plays_the_intro_clips_in_order_and_its_end_loads_the_hub()
    {
        Game.ToMainMenu();
        Game.Click("NewGame");
        var played = new List<string>();
        var messages = new List<string>();
        // The budget is 60 * 120 = 7200 steps.
        Assert.True(Game.StepUntil(() =>
        {
            var clip = Playing();
            // A clip is added only on first sight, so Assert.Equal against Clips checks both
            // membership and order.
            if (clip != null && !played.Contains(clip)) played.Add(clip);
            if (SceneManager.GetSceneByName("01_Intro").isLoaded) Play(messages);
            return SceneManager.GetSceneByName("ArkGlobal").isLoaded;
        }, 60 * 120), "the intro did not end in the hub");
        Assert.Equal(Clips, played);
        Assert.Equal(new[] { "The ship wakes.", "The crew gathers." }, messages);
        // Running the intro to its end leaves the tutorial flag unset, unlike the Escape skip in
        // the next test.
        Assert.False(SaveManager.Get().dataArk.story.IsIntroTutorialEnded());
        Game.NothingThrown();
    }

    [Fact]
    public void Escape_skips_the_intro_from_its_first_dialogue_to_the_tutorial_deployment_not_from_its_opening_texts()
    {
        Game.ToMainMenu();
        Game.Click("NewGame");
        Assert.True(Game.StepUntil(() => Playing() == "IntroWarhammerText1"));
        // During the opening text, Escape is held two steps and released, and the same clip must
        // still be playing afterwards.
        Host.SetKey(KeyCode.Escape, true);
        Game.Steps(2);
        Host.SetKey(KeyCode.Escape, false);
        Game.Steps(2);
        Assert.Equal("IntroWarhammerText1", Playing());

        // Play keeps clicking until the first dialogue clip runs, and the messages it collects are
        // discarded.
        Assert.True(Game.StepUntil(() => { Play(new List<string>()); return Playing() == "IntroDialogFaustiniusReditus"; }));
        Host.SetKey(KeyCode.Escape, true);
        Host.Step();
        Host.SetKey(KeyCode.Escape, false);
        Host.Step();
        var save = SaveManager.Get();
        Assert.True(save.dataArk.story.IsIntroTutorialEnded());
        // Assert.Same requires the library's own tutorial mission object, not an equal copy.
        Assert.Same(AssetLibrary.Get<StoryLibrary>().tutorialDungeon.mission, save.dataArk.currentDeployment.Mission);
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("Exploration").isLoaded));
        Assert.False(SceneManager.GetSceneByName("ArkGlobal").isLoaded);
        Game.NothingThrown();
    }

    [Fact]
    public void Delete_in_the_main_menu_load_window_asks_first_and_deletes_only_when_confirmed()
    {
        Game.ToMainMenu();
        SaveManager.New();
        // One normal Ark save gives the load window exactly one row.
        SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL);
        var manager = MainMenu.instance.windowManager;
        Game.Click("Load");
        Game.Steps(30);
        // Row looks up the first item afresh on each call, so it yields null once the container
        // holds none.
        UIWindowLoadGameItem Row() => ((Transform)Blank.Get(manager.GetWindow<UIWindowLoadGame>(), "containerItems")).GetComponentInChildren<UIWindowLoadGameItem>();

        var warning = manager.GetWindow<UIWindowWarning>();
        Game.Click(Row().transform.Find("BtnDelete"));
        Game.Steps(30);
        Assert.True(warning.gameObject.activeSelf);
        // Cancelling must return to the load window and keep the single save.
        Game.Click(warning.transform.Find("BtnCancel"));
        Game.Steps(30);
        Assert.True(manager.GetWindow<UIWindowLoadGame>().gameObject.activeSelf);
        Assert.Single(SaveManager.GetAllSaveStates());

        Game.Click(Row().transform.Find("BtnDelete"));
        Game.Steps(30);
        Game.Click(warning.transform.Find("BtnValidate"));
        Game.Steps(30);
        Assert.Empty(SaveManager.GetAllSaveStates());
        Assert.False(warning.gameObject.activeSelf);
        Assert.True(manager.GetWindow<UIWindowLoadGame>().gameObject.activeSelf);
        Assert.Null(Row());
        Game.NothingThrown();
    }
}
