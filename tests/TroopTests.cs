using System.Linq;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Entities;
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
using ZenveVik.Inputs;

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
    public void A_troop_deployed_in_the_points_the_ship_skill_adds_is_placed_in_battle_moves_and_kills_the_warrior_on_its_turn_and_the_reward_window_pays_the_kill_and_the_troops_return()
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
        var warrior = BattleTests.Unit<NodeNecronWarrior>();
        Assert.Equal(new object[] { techpriest, ranger, warrior }, entries.Take(3).Select(e => Blank.Get(e, "nodeControllable")));
        Game.Steps(1);
        BattleTests.Press<UIBtnEndTurn>();
        // Its turn follows the techpriest's: it walks round the wall to the warrior's side; its rifle (key 2) hits it, and
        // a second shot kills it.
        Assert.True(Game.StepUntil(() => BattleTests.Current() == ranger && BattleTests.TechpriestPlays()), "the ranger's turn did not begin");
        BattleTests.Move(ranger, 3.5f, 0.5f);
        foreach (var health in new[] { 2, 0 })
        {
            Assert.True(Game.StepUntil(BattleTests.TechpriestPlays<UIBtnDelay>), "the turn did not go on");
            BattleTests.Aim<TaskSkillGalvanicRiflePrepare>(KeyCode.Alpha2);
            BattleTests.ClickTile(warrior.GridNode.Position.x, warrior.GridNode.Position.z);
            Assert.True(Game.StepUntil(() => BattleTests.Health(warrior) == health), "the shot did not hit");
        }
        // The battle won, the objective's room, left be on the way, ends the mission.
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle, 3000), "the battle was not won");
        DungeonTests.WinMission(DungeonManager.map.GetRoomTiles().Single(r => r.GetEvent() == DungeonManager.mission.primaryObjective.GetEvents().Single()));
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkUI").isLoaded && UIArkMechanicusWindow.instance != null
            && UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>()?.gameObject.activeSelf == true), "no reward window");
        Game.Steps(300);
        // The ranger came back whole: its result is its full health. The window lists it and the kill, each with what it
        // earns: 200 blackstone for the ranger back whole (0.8 of its 250), 40 for the warrior.
        var deployment = SaveManager.Get().dataArk.currentDeployment;
        var result = deployment.troopResult.Single();
        Assert.Equal(EntityDataBase.TYPE.SKITARII_RANGER, result.Key.baseData.GetEntityType());
        Assert.Equal(new[] { 3 }, result.Value.lifeCurrents);
        var window = UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>();
        var troop = window.GetComponentsInChildren<UIArkMechEndMissionTroopItem>().Single();
        var kill = window.GetComponentsInChildren<UIArkMechEndMissionNecronItem>().Single();
        Assert.Equal(EntityDataBase.TYPE.NECRON_WARRIOR, kill.type);
        Assert.Equal((200, 40), (deployment.GetTroopsReward(), deployment.GetNecronsReward()));
        Assert.True(Game.StepUntil(() => (Cost(troop.costHandler), Cost(kill.costHandler)) == ("200", "40")), "the window did not count them");
        // Validated, the blackstone rises by what the mission earned, both shares in it.
        var owned = ArkMechanicusConfig.ResourceDataOwned;
        var earned = deployment.DataEarnedTotal;
        Game.Click(window.transform.Find("Validate"));
        Game.Steps(60);
        Assert.Equal(owned + earned, ArkMechanicusConfig.ResourceDataOwned);
        Game.NothingThrown();
    }

    static string Cost(UIArkMechCostHandler cost) => ((TMPro.TextMeshProUGUI)Blank.Get(cost, "txtCost")).text;
}
