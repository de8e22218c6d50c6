using System.Linq;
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
    public DungeonTests() => Game.Reset();

    /// <summary>
    /// From the start to the hub, then the hub's launch: the giver's mission (the story's last one, when the necron
    /// countdown stands at 100) deployed with the first techpriest; steps until exploration is idle.
    /// </summary>
    internal static Mission ToDungeon(bool lastMission = false)
    {
        HubTests.ToHub(played: lastMission ? () => Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.OverallNecronCountdown = 100 : null);
        HubTests.Launch();
        var loading = (GameObject)Blank.Get(UILoading.Instance, "container");
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle && !loading.activeSelf), "exploration idle not reached");
        var mission = SaveManager.Get().dataArk.currentDeployment.Mission;
        Assert.Equal(lastMission ? AssetLibrary.Get<StoryLibrary>().lordSzaregonMission : AssetLibrary.Get<MissionLibrary>().missions.GetFirstMission(), mission);
        return mission;
    }

    [Fact]
    public void Launch_generates_the_seeded_dungeon_spawns_the_team_in_the_start_room_and_waits_for_the_player()
    {
        var mission = ToDungeon();
        Assert.Equal(mission, DungeonManager.mission);
        Assert.Equal(mission.seed, DungeonManager.missionSeed);
        Assert.Equal(mission.minNbRooms, DungeonManager.map.GetRoomTiles().Count());
        var team = DungeonManager.GetAllMechanicusPlayableNotDead().ToList();
        Assert.Equal(SaveManager.Get().dataArk.team.techpriestsData.Count, team.Count);
        Assert.Equal(DungeonManager.map.GetStartRoom().GetPosition(), DungeonManager.GetMechanicus().data.room);
        Assert.True(SceneManager.GetSceneByName("DungeonUI").isLoaded);
    }

    /// <summary>Escape opens the dungeon's pause menu.</summary>
    static UIWindowMenuPauseDungeon Pause()
    {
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
        saveWindow.saveStateNameInputField.onEndEdit.Invoke("In the start room");
        Game.Click(saveWindow.newSavePanel.transform.Find("NewSave"));
        var saved = SaveManager.GetAllSaveStates().Single(s => s.data.saveStateName == "In the start room");
        Assert.True(saved.IsState(SaveState.Data.STATE.DUNGEON));
        Game.Click(saveWindow.transform.Find("BtnClose"));
        Game.Steps(30);
        Assert.True(pause.gameObject.activeSelf);
        Game.Click(pause.transform.Find("BtnBackGame"));
        Game.Steps(30);

        var next = ClickNextRoom();
        IdleWithPreviewIn(next);
        Game.Click(Pause().transform.Find("BtnLoadGame"));
        Game.Steps(30);
        var row = ((Transform)Blank.Get(UIManager.windowManager.GetWindow<UIWindowLoadGame>(), "containerItems")).GetComponentsInChildren<UIWindowLoadGameItem>()
            .Single(r => ((SaveState)Blank.Get(r, "saveState")).data.index == saved.data.index);
        Game.Click(row.transform.Find("BtnLoad"));
        var loading = (GameObject)Blank.Get(UILoading.Instance, "container");
        Assert.True(Game.StepUntil(() => loading.activeSelf));
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && !loading.activeSelf), "exploration idle not reached");
        Assert.Equal(saved.data.index, SaveManager.Get().data.index);
        Assert.Equal(start, DungeonManager.GetMechanicus().data.room);
        Game.NothingThrown();
    }

    /// <summary>Clicks the room the team can go to and has not visited.</summary>
    internal static RoomTile ClickNextRoom()
    {
        var next = DungeonManager.map.GetRoomTiles().Single(r => r.CanInteract() && !DungeonManager.GetMechanicus().data.visitedRooms.Contains(r.GetPosition()));
        var trigger = next.GetComponentInChildren<RoomTrigger>();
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
        var choice = Object.FindObjectsOfType<UIExploEventActionText>().Single();
        var click = new UnityEngine.EventSystems.PointerEventData(null);
        choice.OnPointerEnter(click);
        choice.OnPointerDown(click);
        choice.OnPointerUp(click);
    }

    /// <summary>Clicks the room the team can go to, then its event's preview; its event opens; the player takes its first choice.</summary>
    static RoomTile EnterNextRoomAndChoose()
    {
        var next = ClickNextRoom();
        IdleWithPreviewIn(next);
        Object.FindObjectsOfType<UIExploEventPreview>().Single().OnClick();
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UIExploEventActionText>().Length > 0), "the room's event did not open");
        Assert.Equal(next.GetPosition(), DungeonManager.GetMechanicus().data.room);
        Choose();
        return next;
    }

    [Fact]
    public void Exploration_goes_to_the_next_room_plays_its_event_and_its_choice_wakes_the_necrons()
    {
        ToDungeon();
        var start = DungeonManager.map.GetStartRoom();
        var room = EnterNextRoomAndChoose();
        Assert.Contains(room.GetPosition(), DungeonManager.GetMechanicus().data.visitedRooms);
        Assert.True(Game.StepUntil(() => InputManager.GetAllContexts()[0] is InputContextUINecronAwakening), "no awakening");
        Assert.Equal(2 + 5, DungeonManager.dungeonAwakeGauge.GetAwakeValue());
        Assert.Equal(AWAKE_LEVEL.LEVEL_1, DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel());
        Assert.NotNull(DungeonManager.GetDungeonModifier(AWAKE_LEVEL.LEVEL_1));

        UIManager.GetUI<UINecronAwakening>().OnClickContinue();
        // The event was the mission's objective: the mission is won.
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploVictory));
        Assert.NotEqual(start.GetPosition(), DungeonManager.GetMechanicus().data.room);
    }

    /// <summary>In exploration: the next room's event chosen, the awakening popup closed, the mission's end message dismissed.</summary>
    internal static void WinMission()
    {
        EnterNextRoomAndChoose();
        Assert.True(Game.StepUntil(() => InputManager.GetAllContexts()[0] is InputContextUINecronAwakening));
        UIManager.GetUI<UINecronAwakening>().OnClickContinue();
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UIExploEventActionTextEnd>().Length > 0), "no mission end message");
        var end = Object.FindObjectsOfType<UIExploEventActionTextEnd>().Single();
        var click = new UnityEngine.EventSystems.PointerEventData(null);
        end.OnPointerEnter(click);
        end.OnPointerDown(click);
        end.OnPointerUp(click);
    }

    [Fact]
    public void Winning_the_last_mission_plays_its_ending()
    {
        ToDungeon(lastMission: true);
        WinMission();
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("Ending_Illustration_Scaevola_Victorious").isLoaded), "no ending");
        Assert.False(SceneManager.GetSceneByName("Exploration").isLoaded);
    }

    [Fact]
    public void The_deployed_canticle_is_offered_from_the_exploration_and_the_view_closes_back_to_idle()
    {
        ToDungeon();
        var canticle = Assert.Single(DungeonManager.canticles);
        Assert.Equal(CANTICLE.LITANY_OF_LIFE, canticle.type);
        var open = Object.FindObjectsOfType<UIExploCanticle>().Single().GetComponent<UIStateButton>();
        var click = new UnityEngine.EventSystems.PointerEventData(null);
        open.OnPointerEnter(click);
        open.OnPointerDown(click);
        open.OnPointerUp(click);
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UICanticlesBtnChoose>().Length > 0), "no canticle offered");
        Assert.Equal(canticle, Blank.Get(Object.FindObjectsOfType<UICanticlesBtnChoose>().Single(), "canticle"));
        Assert.IsType<TaskExploCanticleView>(BlackboxManager.GetCurrentTask());

        ((UICanticlesBtnToggleVisibility)Blank.Get(UIManager.GetUI<UICanticles>(), "btnClose")).OnClick();
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle));
        Assert.Empty(DungeonManager.canticlesUsed);
    }
}
