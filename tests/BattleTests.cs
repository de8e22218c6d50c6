using System.Linq;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;
using ZenveVik.Inputs;

public class BattleTests
{
    public BattleTests() => Game.Reset();

    /// <summary>
    /// From the start into exploration (DungeonTests.ToDungeon), then the fight the team's room holds, as its fight
    /// event's action launches it; steps until the team waits on its deployment.
    /// </summary>
    static void ToBattle()
    {
        DungeonTests.ToDungeon();
        BlackboxManager.StartBlackboxRoutine(BlackboxManager.Execute(new TaskEventActionLaunchFight(), "fight event"));
        Assert.True(Game.StepUntil(() => InputManager.GetAllContexts()[0] is InputContextDeployMechanicusEntities, 2400), "deployment not reached");
    }

    static INodeControllable Unit<T>() => SearchINodeControllableFactory.GetAllActive().Single(n => n is T);

    /// <summary>Presses the deployment's start button.</summary>
    static void StartBattle()
    {
        var button = UIManager.GetUI<UIBattleDeploy>().startButton;
        var click = new PointerEventData(null) { button = PointerEventData.InputButton.Left };
        button.OnPointerDown(click);
        button.OnPointerUp(click);
    }

    [Fact]
    public void Launch_loads_the_room_scans_its_grid_around_the_wall_and_deploys_the_team_on_the_deployment_tiles()
    {
        ToBattle();
        Assert.Equal(BattleScenes.RoomName, SceneManager.GetActiveScene().name);
        Assert.Equal(BattleScenes.RoomName, BattleManager.room.roomData.name);
        var grid = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1);
        Assert.Equal(100, grid.GetNodes().Count());
        // The wall cuts the link across it; its gap at the east end does not.
        Assert.Null(grid.GetNode(new Vector3(-0.5f, 0, -0.5f)).GetNode(GridConfigSquare.top));
        Assert.NotNull(grid.GetNode(new Vector3(4.5f, 0, -0.5f)).GetNode(GridConfigSquare.top));

        var techpriest = Unit<NodeTechpriest>().GridNode.Position;
        Assert.InRange(techpriest.x, -5f, -2f);
        Assert.InRange(techpriest.z, -5f, -3f);
        Assert.True(Unit<NodeNecronWarrior>().GridNode.Position == new Vector3(2.5f, -0.5f, 3.5f), "the enemy is not on its spawn tile");

        StartBattle();
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskINodeControllableControlMe), "the techpriest's turn did not begin");
    }
}
