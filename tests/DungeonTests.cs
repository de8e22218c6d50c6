using System.Collections.Generic;
using System.Linq;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Config;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using UnityEngine.SceneManagement;
using Xunit;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;

public class DungeonTests
{
    public DungeonTests() => Game.Reset();

    /// <summary>
    /// New game, then what the hub's launch does (until the hub is merged): the team and the chosen canticles deployed
    /// on the first mission, written into the save, then the loading screen goes to the dungeon; steps until idle.
    /// </summary>
    internal static Mission ToDungeon(List<Canticle> canticles = null)
    {
        Game.ToMainMenu();
        Game.Click("NewGame");
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("01_Intro").isLoaded));
        var mission = AssetLibrary.Get<MissionLibrary>().missions.GetFirstMission();
        var troops = SaveManager.Get().dataArk.team.techpriestsData.ConvertAll(t => (EntityData)t);
        SaveManager.Get().dataArk.currentDeployment = new Deployment(troops, canticles ?? new List<Canticle>(), mission);
        UILoading.Instance.GoTo(GameStateConfig.dungeon);
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle), "exploration idle not reached");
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
}
