/*
 * Tests that drive a new game from the main menu through the tutorial mission and back to the hub,
 * checking scenes, popups, the save and HUD values along the way. Each test first calls ToTutorial
 * to reach the deployed mission, then ReadPopup for every tutorial popup in the order the game
 * shows them. The two facts leave the mission differently: one plays to its objective, the other
 * skips from the pause menu. Both then check the same story flags and the unlocked sector.
 */
using System.Collections.Generic;
using System.Linq;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;

public class TutorialTests
{
    /// <summary>
    /// xUnit builds a new instance for each fact, so Game.Reset runs before every test and no game
    /// state carries over between them.
    /// </summary>
    public TutorialTests() => Game.Reset();

    /// <summary>New game; the intro skipped with Escape at its first dialogue, which deploys the tutorial mission.</summary>
    static void ToTutorial()
    {
        Game.ToMainMenu();
        Game.Click("NewGame");
        // Each step plays the intro with an empty list of choices until the playing dialogue is
        // the named one; the test fails if StepUntil reports it never got there.
        Assert.True(Game.StepUntil(() => { IntroTests.Play(new List<string>()); return IntroTests.Playing() == "IntroDialogFaustiniusReditus"; }));
        // Escape is held for exactly one Host.Step and then released, giving one press that skips
        // the intro.
        Host.SetKey(KeyCode.Escape, true);
        Host.Step();
        Host.SetKey(KeyCode.Escape, false);
        // The tutorial counts as deployed only once the Exploration scene has loaded.
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("Exploration").isLoaded));
    }

    /// <summary>
    /// The tutorial popup's last message as shown: its next button read on to its last message, whose validate button
    /// closes it (clicked until it does: the first click writes the message out).
    /// </summary>
    static string ReadPopup()
    {
        Assert.True(Game.StepUntil(() => UITutoStoryManager.Instance != null && UITutoStoryManager.Instance.InProgress()), "no tutorial popup");
        var popup = UITutoStoryManager.Instance;
        // The TextMeshPro component is read again on each attempt below, so it always gives the
        // text currently on screen.
        var text = ((UIStoryMessage)Blank.Get(popup, "uiStoryMessage")).text.GetComponent<TMPro.TextMeshProUGUI>();
        var shown = "";
        var next = (UITutoStoryBtnNext)Blank.Get(popup, "btnNext");
        // The check comes before the click, so next is never clicked once the last message is up.
        Assert.True(Game.StepUntil(() => { if (popup.IsLastMessage()) return true; Game.Click(next); return false; }));
        var validate = (UIButton)Blank.Get(popup, "btnValidate");
        Assert.True(Game.StepUntil(() => validate.gameObject.activeSelf));
        // The text is captured before each click, so the value returned is what was shown just
        // before the click that ended the popup.
        Assert.True(Game.StepUntil(() => { shown = text.text; Game.Click(validate); return !popup.InProgress(); }));
        return shown;
    }

    [Fact]
    public void A_new_game_plays_the_tutorial_mission_to_its_objective_and_its_end_opens_the_hub_as_the_tutorial_goes()
    {
        ToTutorial();
        var story = AssetLibrary.Get<StoryLibrary>();
        // Popup text is compared with the story entry's name, not its message list.
        Assert.Equal(story.tutoExploExplained.name, ReadPopup());
        // Both the blackbox task and the topmost input context, at index 0, must be idle; the room
        // click below depends on both.
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle), "exploration idle not reached");
        Assert.Same(story.tutorialDungeon.mission, DungeonManager.mission);
        // The tutorial map has exactly the mission's minimum room count, and the single mechanicus
        // starts in the start room.
        Assert.Equal(DungeonManager.mission.minNbRooms, DungeonManager.map.GetRoomTiles().Count());
        Assert.Equal(DungeonManager.map.GetStartRoom().GetPosition(), DungeonManager.GetMechanicus().data.room);
        Assert.Single(DungeonManager.GetAllMechanicusPlayableNotDead());

        var room = DungeonTests.ClickNextRoom();
        DungeonTests.IdleWithPreviewIn(room);
        // Exactly one event preview must exist; clicking it raises the objective popup and then
        // the first-room popup.
        Game.Click(Object.FindObjectsOfType<UIExploEventPreview>().Single());
        Assert.Equal(story.tutoExploRoomObjective.name, ReadPopup());
        Assert.Equal(story.tutoExploFirstRoom.name, ReadPopup());
        DungeonTests.Choose();
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploVictory), "the objective did not win the mission");
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UIExploEventActionTextEnd>().Length > 0), "no mission end message");
        var end = Object.FindObjectsOfType<UIExploEventActionTextEnd>().Single();
        // The end message is hovered before it is clicked.
        Game.Hover(end);
        Game.Click(end);

        // Back in the hub, the tutorial's return: the giver's dialogue, the awakening popup, the second dialogue, the
        // first sector unlocked (its window closed with Escape); then the nav and the missions' popup.
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkUI").isLoaded && UIArkMechanicus.storyManager != null), "the hub did not load");
        Assert.False(SceneManager.GetSceneByName("Exploration").isLoaded);
        var dialogue = UIArkMechanicus.storyManager.GetComponentInChildren<StoryManager>();
        Assert.Equal(story.arkMechMainGoalDialog1.messages[0].text, HubTests.ReadAndContinue(dialogue));
        Assert.Equal(story.tutoHubActionsAwakening.name, ReadPopup());
        Assert.Equal(story.arkMechMainGoalDialog2.messages[0].text, HubTests.ReadAndContinue(dialogue));
        var sector = UIArkMechanicusWindow.GetWindow<UIWindowSector>();
        Assert.True(Game.StepUntil(() => sector.gameObject.activeSelf));
        // The sector window is left open for 60 steps, then Escape is pressed for one step to
        // close it.
        Game.Steps(60);
        Host.SetKey(KeyCode.Escape, true);
        Game.Steps(1);
        Host.SetKey(KeyCode.Escape, false);
        Assert.Equal(story.tutoHubMissions.name, ReadPopup());
        var save = SaveManager.Get().dataArk;
        Assert.True(save.story.IsBackFromTutorialEnded());
        // After a finished mission no deployment remains; the skip test instead expects a
        // deployment whose Mission is null.
        Assert.Null(save.currentDeployment);
        Assert.Contains(AssetLibrary.Get<MechanicusLibrary>().ekropisSector, save.story.GetUnlockedSectors());
        Assert.True(((UIArkMechNav)Blank.Get(UIArkMechanicus.instance, "refUiNav")).gameObject.activeInHierarchy);
        // The HUD's blackstone counter shows the new game's blackstone that the return gave, its awakening gauge the
        // necron countdown.
        var counter = HubTests.Blackstone();
        // The counter is polled until it matches the owned blackstone, and the next line asserts
        // that this owned value equals the new game's configured amount.
        Assert.True(Game.StepUntil(() => counter.text == Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned.ToString()));
        Assert.Equal(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.newGameResourceBlackstone, Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned);
        var gauge = (UIArkMechAwakeningGauge)Blank.Get(UIArkMechanicus.instance, "awakeningGauge");
        Assert.True(gauge.txtCountdownInfFifty.gameObject.activeInHierarchy);
        // The gauge shows the countdown followed by a percent sign, so a countdown of 30 reads
        // "30%".
        Assert.Equal(save.story.OverallNecronCountdown + "%", gauge.txtCountdownInfFifty.text);
        Game.NothingThrown();
    }

    [Fact]
    public void Skip_tutorial_in_the_dungeon_pause_menu_after_its_warning_ends_the_tutorial_into_the_hub()
    {
        ToTutorial();
        ReadPopup();
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle), "exploration idle not reached");
        var pause = DungeonTests.Pause();
        // The back-to-ship button is hidden while the tutorial runs; skip tutorial is the only way
        // out tested here.
        Assert.False(((Component)Blank.Get(pause, "btnBackShip")).gameObject.activeSelf);
        Game.Click((Component)Blank.Get(pause, "btnSkipTutorial"));
        // The test waits 30 steps for the warning window, then clicks its child named BtnValidate
        // to confirm.
        Game.Steps(30);
        Game.Click(UIManager.windowManager.GetWindow<UIWindowWarning>().transform.Find("BtnValidate"));

        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkUI").isLoaded), "the hub did not load");
        Assert.False(SceneManager.GetSceneByName("Exploration").isLoaded);
        var save = SaveManager.Get().dataArk;
        Assert.True(save.story.IsBackFromTutorialEnded());
        Assert.Null(save.currentDeployment.Mission);
        Assert.Contains(AssetLibrary.Get<MechanicusLibrary>().ekropisSector, save.story.GetUnlockedSectors());
        // The nav is checked only after another 120 steps.
        Game.Steps(120);
        Assert.True(((UIArkMechNav)Blank.Get(UIArkMechanicus.instance, "refUiNav")).gameObject.activeInHierarchy);
        Game.NothingThrown();
    }
}
