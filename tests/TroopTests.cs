using System.Linq;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

public class TroopTests
{
    public TroopTests() => Game.Reset();

    /// <summary>
    /// In the hub's deployment: the new game's troop slot hovered (its info shows the ranger) and clicked, its 6 points
    /// taken from the 8 that the new game's ship skill raised the mission's 6 to, which leaves the techpriest's 2; a
    /// second click is refused, beyond the points.
    /// </summary>
    static void DeployRanger()
    {
        var window = UIArkMechanicus.GetWindow<UIArkMechWindowMission>().deploymentWindow;
        Assert.Equal(2, SaveManager.Get().dataArk.tech.additionalDeploymentPoints);
        var slot = window.GetComponentsInChildren<UIArkMechDeployTroopSlot>().Single(s => s.EntityData != null);
        Game.Hover(slot);
        Assert.Equal("SkitariiRanger", window.GetComponentInChildren<UIArkMechDeployPreviewEntityInfo>().entityName.text);
        Game.Click(slot);
        Assert.Equal(6, slot.GetDeploymentCapacityUsed());
        // Its blackstone cost, shown, is the mission's, taken at Deploy.
        Game.Steps(60);
        Assert.Equal("250", HubTests.Cost(slot.costHandler));
        Assert.Equal("250", HubTests.Cost((UIArkMechCostHandler)Blank.Get(window, "missionCostHandler")));
        Assert.False(slot.add.interactable);
        Game.Click(slot);
        Assert.Equal(6, slot.GetDeploymentCapacityUsed());
    }

    [Fact]
    public void A_troop_deployed_in_the_points_the_ship_skill_adds_is_placed_in_battle_and_moves_and_shoots_on_its_turn()
    {
        BattleTests.ToBattle(DeployRanger);
        // The techpriest deployed after it, in the points left; the ranger's 250 blackstone taken from the 300.
        Assert.Equal(2, SaveManager.Get().dataArk.currentDeployment.Troops.Count);
        Assert.Equal(50, Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned);
        var ranger = (INodePlayable)DungeonManager.GetAllMechanicusPlayable().Single(p => p is NodeSkitariiRanger);
        // The battle's deployment places the techpriest; the ranger's button picks it, a free deployment tile places it.
        Game.Click(UIManager.GetUI<UIBattleDeploy>().GetComponentsInChildren<UIBattleDeployNodeButton>()[1]);
        var techpriest = BattleTests.Unit<NodeTechpriest>();
        var tile = new[] { -4.5f, -3.5f, -2.5f }.Select(x => new Vector3(x, -0.5f, -4.5f)).First(p => p != techpriest.GridNode.Position);
        BattleTests.ClickTile(tile.x, tile.z);
        Assert.True(Game.StepUntil(() => ranger.GridNode?.Position == tile), "the ranger was not placed");
        BattleTests.StartBattle();
        Assert.True(Game.StepUntil(BattleTests.TechpriestPlays), "the techpriest's turn did not begin");
        // The turn order lists it between the techpriest and the warrior.
        var entries = UIManager.GetUI<UITurnEntities>().transform.parent.GetComponentsInChildren<UITurnEntityInfo>();
        Assert.Equal(new object[] { techpriest, ranger, BattleTests.Unit<NodeNecronWarrior>() }, entries.Take(3).Select(e => Blank.Get(e, "nodeControllable")));
        Game.Steps(1);
        BattleTests.Press<UIBtnEndTurn>();
        // Its turn follows the techpriest's: it walks round the wall to the warrior's side and its rifle (key 2) hits it.
        Assert.True(Game.StepUntil(() => BattleTests.Current() == ranger && BattleTests.TechpriestPlays()), "the ranger's turn did not begin");
        BattleTests.Move(ranger, 3.5f, 0.5f);
        Host.SetKey(KeyCode.Alpha2, true);
        Game.Steps(1);
        Host.SetKey(KeyCode.Alpha2, false);
        Assert.True(Game.StepUntil(() => BlackboxManager.GetSubTask<TaskSkillGalvanicRiflePrepare>(false) != null, 900), "the shot was not picked");
        var warrior = BattleTests.Unit<NodeNecronWarrior>();
        BattleTests.ClickTile(warrior.GridNode.Position.x, warrior.GridNode.Position.z);
        Assert.True(Game.StepUntil(() => BattleTests.Health(warrior) == 2), "the shot did not hit");
        Game.NothingThrown();
    }

    [Fact]
    public void Back_from_a_mission_won_the_reward_window_shows_the_troops_result()
    {
        DungeonTests.ToDungeon(DeployRanger);
        DungeonTests.WinMission();
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkUI").isLoaded && UIArkMechanicusWindow.instance != null
            && UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>()?.gameObject.activeSelf == true), "no reward window");
        Game.Steps(300);
        // The ranger came back whole: its result is its full health, shown in the window's troop entry.
        var result = SaveManager.Get().dataArk.currentDeployment.troopResult.Single();
        Assert.Equal(EntityDataBase.TYPE.SKITARII_RANGER, result.Key.baseData.GetEntityType());
        Assert.Equal(new[] { 3 }, result.Value.lifeCurrents);
        Assert.Single(UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>().GetComponentsInChildren<UIArkMechEndMissionTroopItem>());
        Game.NothingThrown();
    }
}
