/*
 * Drives the game from a reset state through the hub into a mission's exploration, and checks the
 * generated dungeon, the pause menu's evacuation, saving and loading, room events, the necron
 * awakening, mission wins and the canticle view. The helpers build on each other: ToDungeon calls
 * HubTests.ToHub and then Launch, which steps frames until exploration is idle; ClickNextRoom,
 * IdleWithPreviewIn, ClickPreview and Choose combine into EnterNextRoomAndChoose, which WinMission
 * extends with ContinueAwakening and the end message; BackInHub then clears the windows shown back
 * on the ship. Room clicks and event choices need exploration idle first, which is why every path
 * begins with ToDungeon or Launch.
 */
using System.Linq;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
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

public class DungeonTests
{
    /// <summary>
    /// xUnit builds a new instance for each test method, so this reset runs before every test and
    /// no test inherits another's game state.
    /// </summary>
    public DungeonTests() => Game.Reset();

    /// <summary>
    /// From the start to the hub, then the hub's launch: the giver's first mission deployed with the first techpriest;
    /// steps until exploration is idle.
    /// </summary>
    internal static Mission ToDungeon(System.Action deploy = null)
    {
        HubTests.ToHub();
        // The deploy action is handed unchanged to HubTests.Launch, which decides what else goes
        // with the first techpriest.
        var mission = Launch(deploy: deploy);
        // This fails for any launch but the library's first mission, so callers that need another
        // mission use Launch with its name.
        Assert.Equal(AssetLibrary.Get<MissionLibrary>().missions.GetFirstMission(), mission);
        return mission;
    }

    /// <summary>The hub's launch of the mission its giver offers (or of the one of that name), with what else is deployed, if given; steps until exploration is idle.</summary>
    static Mission Launch(string mission = null, System.Action deploy = null)
    {
        HubTests.Launch(mission, deploy);
        // The loading container is fetched once, and the condition below reads its activeSelf on
        // each stepped frame.
        var loading = (GameObject)Blank.Get(UILoading.Instance, "container");
        // The helper returns only when the blackbox task, the first input context and the hidden
        // loading screen all show idle exploration together.
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle && !loading.activeSelf), "exploration idle not reached");
        // Returns the mission the save records for the current deployment, not one looked up by
        // the name argument, so callers can check the launch took the mission they asked for.
        return SaveManager.Get().dataArk.currentDeployment.Mission;
    }

    [Fact]
    public void Launch_generates_the_seeded_dungeon_spawns_the_team_in_the_start_room_and_waits_for_the_player()
    {
        var mission = ToDungeon();
        Assert.Equal(mission, DungeonManager.mission);
        Assert.Equal(mission.seed, DungeonManager.missionSeed);
        // The room-tile count must equal the mission's minimum room count exactly.
        Assert.Equal(mission.minNbRooms, DungeonManager.map.GetRoomTiles().Count());
        var team = DungeonManager.GetAllMechanicusPlayableNotDead().ToList();
        Assert.Equal(SaveManager.Get().dataArk.team.techpriestsData.Count, team.Count);
        // The active Mechanicus's room is compared by position with the start room.
        Assert.Equal(DungeonManager.map.GetStartRoom().GetPosition(), DungeonManager.GetMechanicus().data.room);
        Assert.True(SceneManager.GetSceneByName("DungeonUI").isLoaded);
        Game.NothingThrown();
    }

    /// <summary>Escape opens the dungeon's pause menu.</summary>
    internal static UIWindowMenuPauseDungeon Pause()
    {
        // The key is held for a single step and then released, the same press pattern
        // CameraTests.Press uses; the 30 steps after the release let the window open.
        Host.SetKey(KeyCode.Escape, true);
        Game.Steps(1);
        Host.SetKey(KeyCode.Escape, false);
        Game.Steps(30);
        var pause = UIManager.windowManager.GetWindow<UIWindowMenuPauseDungeon>();
        Assert.True(pause.gameObject.activeSelf);
        return pause;
    }

    [Fact]
    public void Evacuation_from_the_pause_menu_returns_to_the_ship_with_the_failed_mission_saved()
    {
        ToDungeon();
        Game.Click((Component)Blank.Get(Pause(), "btnBackShip"));
        Game.Steps(30);
        // The evacuation button opens a warning, and only its validate button confirms leaving.
        Game.Click(UIManager.windowManager.GetWindow<UIWindowWarning>().transform.Find("BtnValidate"));

        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkGlobal").isLoaded));
        Assert.False(SceneManager.GetSceneByName("Exploration").isLoaded);
        Assert.True(SaveManager.Get().IsState(SaveState.Data.STATE.ARK_MECHANICUS));
        Assert.Equal(MissionData.MISSION_STATE.FAILED, SaveManager.Get().dataArk.currentDeployment.missionState);
        Game.NothingThrown();
    }

    [Fact]
    public void The_pause_menu_saves_the_exploration_and_its_load_window_brings_the_team_back_to_that_room()
    {
        ToDungeon();
        var start = DungeonManager.map.GetStartRoom().GetPosition();
        var pause = Pause();
        Game.Click(pause.transform.Find("BtnSaveGame"));
        Game.Steps(30);
        var saveWindow = UIManager.windowManager.GetWindow<UIWindowSaveGame>();
        Assert.True(saveWindow.gameObject.activeSelf);
        Game.Click(saveWindow.transform.Find("OpenNewSavePopup"));
        // The save's name is given by invoking onEndEdit with it; the lookup below relies on that
        // exact name, and Single needs exactly one save with it.
        saveWindow.saveStateNameInputField.onEndEdit.Invoke("In the start room");
        Game.Click(saveWindow.newSavePanel.transform.Find("NewSave"));
        var saved = SaveManager.GetAllSaveStates().Single(s => s.data.saveStateName == "In the start room");
        Assert.True(saved.IsState(SaveState.Data.STATE.DUNGEON));
        Game.Click(saveWindow.transform.Find("BtnClose"));
        Game.Steps(30);
        // Closing the save window leaves the pause menu still open, so BtnBackGame is needed to
        // resume.
        Assert.True(pause.gameObject.activeSelf);
        Game.Click(pause.transform.Find("BtnBackGame"));
        Game.Steps(30);

        // The team moves out of the start room first, so a return to the start room after loading
        // shows that the save was restored.
        var next = ClickNextRoom();
        IdleWithPreviewIn(next);
        Game.Click(Pause().transform.Find("BtnLoadGame"));
        Game.Steps(30);
        // The load row is picked by matching the index of its saveState with the index of the save
        // made above.
        var row = ((Transform)Blank.Get(UIManager.windowManager.GetWindow<UIWindowLoadGame>(), "containerItems")).GetComponentsInChildren<UIWindowLoadGameItem>()
            .Single(r => ((SaveState)Blank.Get(r, "saveState")).data.index == saved.data.index);
        Game.Click(row.transform.Find("BtnLoad"));
        var loading = (GameObject)Blank.Get(UILoading.Instance, "container");
        // Waiting for the loading screen to appear comes first: before the load starts,
        // exploration is already idle with no loading screen, so the next wait alone could pass at
        // once.
        Assert.True(Game.StepUntil(() => loading.activeSelf));
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && !loading.activeSelf), "exploration idle not reached");
        Assert.Equal(saved.data.index, SaveManager.Get().data.index);
        Assert.Equal(start, DungeonManager.GetMechanicus().data.room);
        Game.NothingThrown();
    }

    /// <summary>Clicks that room, or else the room the team can go to and has not visited.</summary>
    internal static RoomTile ClickNextRoom(RoomTile room = null)
    {
        // With no room given, exactly one room must be interactable and not yet visited; none or
        // several make Single throw.
        var next = room ?? DungeonManager.map.GetRoomTiles().Single(r => r.CanInteract() && !DungeonManager.GetMechanicus().data.visitedRooms.Contains(r.GetPosition()));
        var trigger = next.GetComponentInChildren<RoomTrigger>();
        // A mouse-down followed by a mouse-up-as-button on the room's trigger stands for a click
        // on the room.
        trigger.OnMouseDown();
        trigger.OnMouseUpAsButton();
        return next;
    }

    /// <summary>Steps until exploration is idle in that room with its event's preview shown.</summary>
    internal static void IdleWithPreviewIn(RoomTile room) => Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle
        && InputManager.GetAllContexts()[0] is InputContextExploIdle && DungeonManager.GetMechanicus().data.room == room.GetPosition()
        && Object.FindObjectsOfType<UIExploEventPreview>().Length > 0), "the room's event preview was not shown");

    /// <summary>Once the open event's choices show, the player takes its first one.</summary>
    internal static void Choose()
    {
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UIExploEventActionText>().Length > 0), "the room's event did not open");
        // Single requires exactly one choice on screen; the hover comes before the click.
        var choice = Object.FindObjectsOfType<UIExploEventActionText>().Single();
        Game.Hover(choice);
        Game.Click(choice);
    }

    /// <summary>Clicks the event preview shown (the room's event opens).</summary>
    static void ClickPreview()
    {
        // Exactly one event preview must be shown, or Single throws.
        Game.Click(Object.FindObjectsOfType<UIExploEventPreview>().Single());
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UIExploEventActionText>().Length > 0), "the room's event did not open");
    }

    /// <summary>Once the awakening popup shows its Continue button, the player clicks it.</summary>
    internal static void ContinueAwakening(int maxFrames = 1200)
    {
        // The wait allows up to maxFrames frames, 1200 unless the caller gives another limit.
        Assert.True(Game.StepUntil(() => InputManager.GetAllContexts()[0] is InputContextUINecronAwakening, maxFrames), "no awakening");
        var button = (Component)Blank.Get(UIManager.GetUI<UINecronAwakening>(), "btnContinue");
        // The popup's input context can be active before its Continue button is, so the button is
        // waited for separately.
        Assert.True(Game.StepUntil(() => button.gameObject.activeInHierarchy), "no Continue");
        Game.Click(button);
    }

    /// <summary>Clicks that room (or the room the team can go to), then its event's preview; its event opens; the player takes its first choice.</summary>
    static RoomTile EnterNextRoomAndChoose(RoomTile room = null)
    {
        var next = ClickNextRoom(room);
        IdleWithPreviewIn(next);
        ClickPreview();
        // Checked after the preview is clicked, this confirms the team stands in the clicked room
        // once its event opens.
        Assert.Equal(next.GetPosition(), DungeonManager.GetMechanicus().data.room);
        Choose();
        return next;
    }

    [Fact]
    public void Exploration_goes_to_the_next_room_plays_its_event_and_its_choice_wakes_the_necrons()
    {
        ToDungeon();
        var start = DungeonManager.map.GetStartRoom();
        // The team under the screen's centre: no arrow to it.
        var indicator = UIManager.GetUI<UIExploTeamIndicator>();
        var arrow = indicator.indicator;
        Assert.Equal(UIPanel.STATE.CLOSE, arrow.state);
        // The objective's event lies in another room: its arrow shows, placed from the screen's centre toward it.
        var camera = DungeonManager.engine3D.MainCamera;
        var size = indicator.GetComponent<RectTransform>().rect.size;
        // The objective's marker is the only UIPanel under the indicator, inactive ones included,
        // that is neither the team arrow nor the arrow prefab.
        var objective = indicator.GetComponentsInChildren<UIPanel>(true).Single(p => p != arrow && p != indicator.arrowPrefab);
        var node = DungeonManager.map.GetAllEvents().Single(e => e.GetDungeonEvent() == DungeonManager.mission.primaryObjective.GetEvents().Single());
        var toEvent = (Vector2)camera.WorldToViewportPoint(node.GetGameObject().transform.position) - new Vector2(0.5f, 0.5f);
        // The anchored position is divided by the indicator's size and offset by half, so it
        // compares with the viewport offset: (960, 540) in a 1280×720 rect gives (0.75, 0.75),
        // minus 0.5 is (0.25, 0.25).
        var placedEvent = new Vector2(objective.RectTransform.anchoredPosition.x / size.x, objective.RectTransform.anchoredPosition.y / size.y) - new Vector2(0.5f, 0.5f);
        Assert.Equal(UIPanel.STATE.OPEN, objective.state);
        // The marker must point within one degree of the event's direction and sit between 0.01
        // and the event's own offset from the centre, on the way to it and not past it.
        Assert.InRange(Vector3.Angle(toEvent, placedEvent), 0, 1);
        Assert.InRange(placedEvent.magnitude, 0.01f, toEvent.magnitude);
        var room = EnterNextRoomAndChoose();
        Assert.Contains(room.GetPosition(), DungeonManager.GetMechanicus().data.visitedRooms);
        // The camera stayed: the arrow shows, placed from the screen's centre toward the team.
        var team = (Vector2)camera.WorldToViewportPoint(DungeonManager.map.GetMechanicusPointers().Single().transform.position) - new Vector2(0.5f, 0.5f);
        var placed = new Vector2(arrow.RectTransform.anchoredPosition.x / size.x, arrow.RectTransform.anchoredPosition.y / size.y) - new Vector2(0.5f, 0.5f);
        Assert.Equal(UIPanel.STATE.OPEN, arrow.state);
        Assert.InRange(Vector3.Angle(team, placed), 0, 1);
        Assert.InRange(placed.magnitude, 0.01f, team.magnitude);
        Assert.True(Game.StepUntil(() => InputManager.GetAllContexts()[0] is InputContextUINecronAwakening), "no awakening");
        // The awake value must be exactly 2 + 5 after this choice, and that value must put the
        // gauge at level 1 with a dungeon modifier for that level.
        Assert.Equal(2 + 5, DungeonManager.dungeonAwakeGauge.GetAwakeValue());
        Assert.Equal(AWAKE_LEVEL.LEVEL_1, DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel());
        Assert.NotNull(DungeonManager.GetDungeonModifier(AWAKE_LEVEL.LEVEL_1));

        ContinueAwakening();
        // The event was the mission's objective: the mission is won.
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploVictory));
        // The win happened away from the start room.
        Assert.NotEqual(start.GetPosition(), DungeonManager.GetMechanicus().data.room);
        Game.NothingThrown();
    }

    [Fact]
    public void The_start_rooms_event_opens_from_its_preview_and_its_one_choice_ends_it_so_the_team_explores_on()
    {
        ToDungeon();
        // The start room shows a preview of its own event, named "Start", before any room is
        // clicked.
        Assert.Equal("Start", Object.FindObjectsOfType<UIExploEventPreview>().Single().nodeEvent.GetDungeonEvent().name);
        ClickPreview();
        Assert.IsType<TaskExploEventDialog>(BlackboxManager.GetCurrentTask());
        Choose();
        // Its choice ended it: exploring again, the rooms answer.
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle), "exploration idle not reached");
        // Once the event is over its preview is gone, and the following click shows that room
        // clicks work again.
        Assert.Empty(Object.FindObjectsOfType<UIExploEventPreview>());
        IdleWithPreviewIn(ClickNextRoom());
        Game.NothingThrown();
    }

    /// <summary>In exploration: that room's (or the next room's) event chosen, the awakening popup closed, the mission's end message dismissed.</summary>
    internal static void WinMission(RoomTile room = null)
    {
        EnterNextRoomAndChoose(room);
        ContinueAwakening();
        // The end message is waited for, then hovered before it is clicked, like the event
        // choices.
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UIExploEventActionTextEnd>().Length > 0), "no mission end message");
        var end = Object.FindObjectsOfType<UIExploEventActionTextEnd>().Single();
        Game.Hover(end);
        Game.Click(end);
    }

    /// <summary>
    /// Back in the hub from a mission: its reward window validated (the mission is recorded then), then each unlock
    /// window that follows, by their buttons.
    /// </summary>
    internal static void BackInHub()
    {
        // The && checks the instance first, so GetWindow is only called once
        // UIArkMechanicusWindow.instance is set.
        Assert.True(Game.StepUntil(() => UIArkMechanicusWindow.instance != null && UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>() != null
            && UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>().gameObject.activeSelf), "no reward window");
        // The reward window is left for 300 steps before Validate is clicked.
        Game.Steps(300);
        Game.Click(UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>().transform.Find("Validate"));
        // Both unlock windows are fetched up front; each gets up to 300 frames to show and is
        // skipped if it does not, so a mission that unlocks nothing still passes.
        foreach (var window in new UIWindow[] { UIArkMechanicusWindow.GetWindow<UIWindowCanticleUnlock>(), UIArkMechanicusWindow.GetWindow<UIWindowSector>() })
            if (Game.StepUntil(() => window.gameObject.activeSelf, 300))
            {
                Game.Click(window.transform.Find("BtnValidate"));
                Game.Steps(60);
            }
    }

    [Fact]
    public void From_a_new_game_the_first_mission_won_and_the_second_left_open_the_last_one_whose_victory_plays_the_ending_of_the_missions_won()
    {
        ToDungeon();
        WinMission();
        BackInHub();
        // Each mission back to the ship raises the necron countdown by its awakening level (3 here).
        Assert.Equal(3, SaveManager.Get().dataArk.story.OverallNecronCountdown);
        Assert.Equal("Mission2", Launch("Mission2").name);
        // Leaving the second mission from the pause menu, with the warning confirmed, takes the
        // team back to the ship without a win.
        Game.Click((Component)Blank.Get(Pause(), "btnBackShip"));
        Game.Steps(30);
        Game.Click(UIManager.windowManager.GetWindow<UIWindowWarning>().transform.Find("BtnValidate"));
        BackInHub();
        // The last mission's requirement reached.
        Assert.Equal(6, SaveManager.Get().dataArk.story.OverallNecronCountdown);
        // Launch returns the deployed mission, which must be the library's last mission.
        Assert.Equal(AssetLibrary.Get<StoryLibrary>().lordSzaregonMission, Launch("LordSzaregon"));
        WinMission();
        // Only the first mission was won: Videx's ending, not Scaevola's (whose mission is the second).
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("Ending_Illustration_Videx_Victorious").isLoaded), "no ending");
        Assert.False(SceneManager.GetSceneByName("Exploration").isLoaded);
        Game.NothingThrown();
    }

    [Fact]
    public void The_deployed_canticle_is_offered_from_the_exploration_and_the_view_closes_back_to_idle()
    {
        ToDungeon();
        // Assert.Single fails unless exactly one canticle is deployed, and returns that canticle.
        var canticle = Assert.Single(DungeonManager.canticles);
        Assert.Equal(CANTICLE.LITANY_OF_LIFE, canticle.type);
        var open = Object.FindObjectsOfType<UIExploCanticle>().Single();
        Game.Hover(open);
        Game.Click(open);
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UICanticlesBtnChoose>().Length > 0), "no canticle offered");
        Assert.Equal(canticle, Blank.Get(Object.FindObjectsOfType<UICanticlesBtnChoose>().Single(), "canticle"));
        Assert.IsType<TaskExploCanticleView>(BlackboxManager.GetCurrentTask());

        Game.Click((Component)Blank.Get(UIManager.GetUI<UICanticles>(), "btnClose"));
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle));
        // Closing the view without choosing uses no canticle.
        Assert.Empty(DungeonManager.canticlesUsed);
        Game.NothingThrown();
    }
}
