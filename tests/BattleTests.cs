using System.Collections.Generic;
using System.Linq;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Mechanicus;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.RandomSpawns;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;

public class BattleTests
{
    public BattleTests() => Game.Reset();

    /// <summary>
    /// From the start into exploration (DungeonTests.ToDungeon); the team goes to the objective's room, leaves its
    /// event be, goes on to the fight's room, whose event opens, and takes its Fight choice; steps until the team
    /// waits on its deployment.
    /// </summary>
    internal static void ToBattle(System.Action deploy = null)
    {
        DungeonTests.ToDungeon(deploy);
        DungeonTests.IdleWithPreviewIn(DungeonTests.ClickNextRoom());
        Assert.True(DungeonTests.ClickNextRoom().IsFight());
        DungeonTests.Choose();
        Assert.True(Game.StepUntil(() => InputManager.GetAllContexts()[0] is InputContextDeployMechanicusEntities, 2400), "deployment not reached");
    }

    internal static INodeControllable Unit<T>() => SearchINodeControllableFactory.GetAllActive().Single(n => n is T);

    static void Click(UIStateButton button) => Game.Click(button);

    /// <summary>Presses the deployment's start button.</summary>
    internal static void StartBattle() => Click(UIManager.GetUI<UIBattleDeploy>().startButton);

    internal static void Press<T>() where T : Component, IUIElement => Click(UIManager.GetUI<T>().GetComponent<UIStateButton>());

    /// <summary>Into the battle, past the deployment, until the techpriest's turn.</summary>
    internal static void ToTechpriestTurn()
    {
        ToBattle();
        StartBattle();
        Assert.True(Game.StepUntil(TechpriestPlays), "the techpriest's turn did not begin");
        Game.Steps(1);
    }

    /// <summary>
    /// The techpriest's turn, its end turn handling active (the blackbox lists it), all its steps played, its end turn
    /// button shown and enabled.
    /// </summary>
    internal static bool TechpriestPlays() => TechpriestPlays<UIBtnEndTurn>();

    internal static bool TechpriestPlays<T>() where T : Component, IUIElement
    {
        var button = UIManager.GetUI<T>();
        return BlackboxManager.GetCurrentTask() is TaskINodeControllableControlMe && BlackboxManager.LogTasks().Contains(nameof(TaskUIEndTurn)) && !WaitUntilTimelineEmpty.Default.keepWaiting
            && button.gameObject.activeInHierarchy && button.GetComponent<UIStateButton>().state != UIStateButton.STATE.DISABLE;
    }

    internal static object Current() => ((TurnEntityControllable)BattleManager.TurnManager.GetCurrentTurnEntity()).NodeControllable;

    /// <summary>At the first round's end the necrons wake a level (the two rooms crossed, then the round): its popup's Continue is pressed.</summary>
    static void ContinueAwakening() => DungeonTests.ContinueAwakening(2400);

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
        // The tiles under the wall, the row north of the middle but its two east ones, are unwalkable.
        Assert.All(grid.GetNodes().Where(n => n.Position.z > 0 && n.Position.z < 1), n => Assert.Equal(n.Position.x > 3, n.Walkable));

        var techpriest = Unit<NodeTechpriest>().GridNode.Position;
        Assert.InRange(techpriest.x, -5f, -2f);
        Assert.InRange(techpriest.z, -5f, -3f);
        Assert.True(Unit<NodeNecronWarrior>().GridNode.Position == new Vector3(2.5f, -0.5f, 3.5f), "the enemy is not on its spawn tile");

        StartBattle();
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskINodeControllableControlMe), "the techpriest's turn did not begin");
        // The turn order shows the techpriest's portrait, then the warrior's (lower initiative), the round's end (the
        // necrons' activity) and the techpriest's again.
        var entries = UIManager.GetUI<UITurnEntities>().transform.parent.GetComponentsInChildren<UITurnEntityInfo>();
        var portraits = entries.Select(e => e.GetComponentsInChildren<UnityEngine.UI.Image>().SingleOrDefault(i => i.name.StartsWith("imgPortrait"))?.sprite);
        var avatars = new[] { Unit<NodeTechpriest>(), Unit<NodeNecronWarrior>(), null, Unit<NodeTechpriest>() }.Select(u => u?.GetAvatarNormal());
        Assert.Equal(avatars, portraits);
        Game.NothingThrown();
    }

    /// <summary>Points the mouse at a tile, as the battle's camera shows it, and clicks it.</summary>
    internal static void ClickTile(float x, float z)
    {
        // Once the camera stands still.
        var camera = BattleManager.engine3D.containerCamera.mainCamera;
        var last = Vector3.zero;
        Assert.True(Game.StepUntil(() => last == (last = camera.WorldToScreenPoint(new Vector3(x, 0, z)))), "the camera did not settle");
        Host.SetMousePosition(last);
        Game.Steps(5);
        Host.SetMouseButton(0, true);
        Game.Steps(1);
        Host.SetMouseButton(0, false);
        Game.Steps(1);
    }

    /// <summary>
    /// Clicks a tile, presses the move's validate button (the battle's world HUD) and waits until the techpriest stands
    /// there; then, its move spent, waits until its delay button may end the turn. Returns the path the move walked, each
    /// of its steps a link of the game's grid.
    /// </summary>
    internal static List<GridNode> Move(INodeControllable techpriest, float x, float z)
    {
        ClickTile(x, z);
        Assert.True(Game.StepUntil(() => HUDManager.HUDWorld.GetHud<HUDMoveValidation>().gameObject.activeInHierarchy), "the move was not offered");
        var path = ((GridPath)Blank.Get(BlackboxManager.GetSubTask<TaskINodeSkillableSkillMovePrepare>(), "pathSelected")).GetPath().ToList();
        Assert.All(path.Skip(1), (n, i) => Assert.Contains(n, ((IBFSNode<GridNode>)path[i]).GetBFSConnectedNodes()));
        Game.Click(HUDManager.HUDWorld.GetHud<HUDMoveValidation>().transform.Find("BtnValidate"));
        var destination = new Vector3(x, -0.5f, z);
        Assert.True(Game.StepUntil(() => techpriest.Get().transform.position == destination), "the techpriest did not walk there");
        Assert.True(Game.StepUntil(TechpriestPlays<UIBtnDelay>), "the turn did not go on");
        Game.Steps(1);
        return path;
    }

    [Fact]
    public void The_techpriest_walks_around_the_wall_to_a_clicked_tile_and_its_end_turn_button_hands_the_turn_on()
    {
        ToTechpriestTurn();
        var techpriest = Unit<NodeTechpriest>();
        Assert.Same(techpriest, Current());
        // The pointer on a tile shows the warrior's distance from there, the warrior in view.
        var fov = Unit<NodeNecronWarrior>().Get().Hud.GetHud<HUDFOVDistance>();
        Host.SetMousePosition(BattleManager.engine3D.containerCamera.mainCamera.WorldToScreenPoint(new Vector3(3.5f, 0, 1.5f)));
        Assert.True(Game.StepUntil(() => fov.gameObject.activeSelf), "no distance shown");
        Assert.True(fov.fovIn.activeSelf && !fov.fovNot.activeSelf, "the warrior is not shown in view");
        // North of the wall, past its east end: the straight line from the deployment crosses the wall; the path goes
        // through the gap.
        var path = Move(techpriest, 3.5f, 1.5f);
        Assert.True(techpriest.GridNode.Position == new Vector3(3.5f, -0.5f, 1.5f));
        Assert.Contains(path, n => n.Position.z > 0 && n.Position.z < 1 && n.Position.x > 3);

        // Its move spent, no delay is left: the delay button ends the turn.
        Press<UIBtnDelay>();
        Assert.True(Game.StepUntil(() => Current() != techpriest), "the turn stayed with the techpriest");
        Assert.Same(Unit<NodeNecronWarrior>(), Current());
        Game.NothingThrown();
    }

    [Fact]
    public void A_spawn_pick_draws_each_entry_as_often_as_its_weight_and_never_one_of_no_weight()
    {
        var deployment = Host.Asset<RandomSpawnDeployment>("Picks");
        foreach (var weight in new[] { 0, 1, 1 }) deployment.entitiesData.Add(new RandomSpawnEntityData { point = 1, weight = weight });
        Random.InitState(1);
        var picks = Enumerable.Range(0, 200).Select(_ => deployment.GetEntity(10, new List<RandomSpawnEntityData>(), true)).ToList();
        Assert.DoesNotContain(deployment.entitiesData[0], picks);
        Assert.InRange(picks.Count(p => p == deployment.entitiesData[1]), 80, 120);
    }

    internal static int Health(INodeControllable unit) => ((INodeDestroyable)unit).GetLife().Get(EntityLife.TYPE.HEALTH);

    [Fact]
    public void The_axes_swing_is_refused_out_of_reach_hits_the_warrior_walking_past_the_techpriest_and_next_to_it()
    {
        ToTechpriestTurn();
        var warrior = Unit<NodeNecronWarrior>();
        var techpriest = Unit<NodeTechpriest>();
        // South of the wall, hidden from the warrior, which comes through the gap and along the wall to see it.
        Move(techpriest, 0.5f, -0.5f);
        Press<UIBtnDelay>();
        // On the tile next to it the axe's swing, the techpriest's opportunity attack, takes 1 health.
        Assert.True(Game.StepUntil(() => Health(warrior) == 3, 2400), "no opportunity attack");
        ContinueAwakening();
        Assert.True(Game.StepUntil(() => BattleManager.TurnManager.GetTurnNumber() == 2 && TechpriestPlays(), 2400), "the second round did not begin");
        // The warrior stopped two tiles west, in sight but out of the swing's reach; a step towards it brings it next to it.
        Assert.True(warrior.GridNode.Position == new Vector3(-1.5f, -0.5f, -0.5f));
        AimAxe();
        Refused<TaskSkillPowerAxePrepare>(warrior);
        Move(techpriest, -0.5f, -0.5f);
        AimAxe();
        ClickTile(-1.5f, -0.5f);
        Assert.True(Game.StepUntil(() => Health(warrior) == 2), "the swing did not hit");
        Game.NothingThrown();
    }

    [Fact]
    public void The_warriors_behaviour_tree_walks_around_the_wall_shoots_the_techpriest_and_hands_the_turn_back()
    {
        ToTechpriestTurn();
        var techpriest = Unit<NodeTechpriest>();
        var health = Health(techpriest);
        Press<UIBtnEndTurn>();
        var warrior = Unit<NodeNecronWarrior>();
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskBattleTurnPlayAi && Current() == warrior), "the warrior's turn did not begin");
        ContinueAwakening();
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskINodeControllableControlMe, 2400), "the turn did not come back to the techpriest");
        // From its tile north of the wall the wall hides the techpriest: it went through the gap to the south side.
        Assert.True(warrior.GridNode.Position.z < 0, "the warrior stayed behind the wall");
        Assert.True(warrior.Get().transform.position == warrior.GridNode.Position, "the warrior's model did not walk there");
        var target = ((SharedTargetAction)warrior.Get().GetComponent<BehaviorTree>().GetVariable("target")).Value.TargetDestroyableInfo.GetTarget();
        Assert.Same(techpriest, target);
        Assert.Equal(health - 2, Health(techpriest));
        Game.NothingThrown();
    }

    [Fact]
    public void A_warrior_told_to_close_in_walks_next_to_the_techpriest_within_its_move()
    {
        ToTechpriestTurn();
        var techpriest = Unit<NodeTechpriest>();
        // North of the wall, two tiles from the warrior.
        Move(techpriest, 3.5f, 1.5f);
        var warrior = Unit<NodeNecronWarrior>();
        // Its behaviour: the move towards the closest enemy, cut to its move range, then its turn ends.
        var close = new Sequence();
        close.AddChild(new GetTargetsWithMoveNone { sharedTargetActions = BattleScenes.Shared(new SharedListTargetAction { Value = new List<TargetAction>() }, "actions") });
        close.AddChild(new SelectClosestTarget { sharedTargetActions = BattleScenes.Shared(new SharedListTargetAction { Value = new List<TargetAction>() }, "actions"), sharedTargetActionSelected = BattleScenes.Shared(new SharedTargetAction(), "target") });
        close.AddChild(new ActionSkillMove { skillTag = Mechanicus.Dungeon.Data.Skills.SkillBehaviourTag.TAG.MOVE, sharedTargetAction = BattleScenes.Shared(new SharedTargetAction(), "target") });
        warrior.Get().GetComponent<BehaviorTree>().ExternalBehavior = BattleScenes.Tree("CloseIn", close);
        // Backspace raises the finish-turn event, which ends the turn, the move spent.
        var finished = 0;
        var interpreter = InputManager.Get<InputContextControlUnit, InputInterpreterUINodeControllableAction>();
        System.Action finish = () => finished++;
        interpreter.OnBtnFinishTurnClicked += finish;
        Host.SetKey(KeyCode.Backspace, true);
        Game.Steps(1);
        Host.SetKey(KeyCode.Backspace, false);
        interpreter.OnBtnFinishTurnClicked -= finish;
        Assert.Equal(1, finished);
        ContinueAwakening();
        Assert.True(Game.StepUntil(() => BattleManager.TurnManager.GetTurnNumber() == 2 && TechpriestPlays(), 2400), "the second round did not begin");
        // On the tile nearest to it, east of it, not one short.
        Assert.Equal(1f, Vector3.Distance(warrior.GridNode.Position, techpriest.GridNode.Position), 3);
        Game.NothingThrown();
    }

    [Fact]
    public void A_warrior_told_to_go_to_a_ctans_move_tile_walks_there_within_its_move()
    {
        ToTechpriestTurn();
        var warrior = Unit<NodeNecronWarrior>();
        // A C'tan, asleep and spent (no health), listed among the destroyables, whose one move tile lies three tiles west
        // of the warrior.
        var ctan = new GameObject("Ctan");
        ctan.SetActive(false);
        var tile = Blank.Child(ctan, "MoveTile").AddComponent<NodeNecronCtanMoveNodePosition>();
        tile.transform.position = new Vector3(-0.5f, 0, 3.5f);
        var node = ctan.AddComponent<NodeNecronCtan>();
        node.movePositionTiles = new List<NodeNecronCtanMoveNodePosition> { tile };
        Blank.Set(node, "player", ((INodeDestroyable)warrior).GetPlayer());
        node.data.life = new EntityLife();
        Mechanicus.Dungeon.Config.Search.INodeDestroyables.Add(node);
        // Its behaviour: the move to one of the C'tan's tiles, then its turn ends.
        var go = new Sequence();
        go.AddChild(new GetTargetsCtanWithMoveNone { sharedTargetActions = BattleScenes.Shared(new SharedListTargetAction { Value = new List<TargetAction>() }, "actions") });
        go.AddChild(new SelectRandomTarget { sharedTargetActions = BattleScenes.Shared(new SharedListTargetAction { Value = new List<TargetAction>() }, "actions"), sharedTargetActionSelected = BattleScenes.Shared(new SharedTargetAction(), "target") });
        go.AddChild(new ActionSkillMove { skillTag = Mechanicus.Dungeon.Data.Skills.SkillBehaviourTag.TAG.MOVE, sharedTargetAction = BattleScenes.Shared(new SharedTargetAction(), "target") });
        warrior.Get().GetComponent<BehaviorTree>().ExternalBehavior = BattleScenes.Tree("GoToCtanTile", go);
        Press<UIBtnEndTurn>();
        ContinueAwakening();
        Assert.True(Game.StepUntil(() => BattleManager.TurnManager.GetTurnNumber() == 2 && TechpriestPlays(), 2400), "the second round did not begin");
        Assert.True(warrior.GridNode.Position == new Vector3(-0.5f, -0.5f, 3.5f), "the warrior did not walk to the tile");
        Game.NothingThrown();
    }

    [Fact]
    public void Two_cognition_per_turn_buffs_each_add_their_point_at_the_turns_begin_while_the_gauge_is_not_full()
    {
        ToTechpriestTurn();
        var mechanicus = DungeonManager.GetMechanicus();
        Assert.Equal(0, mechanicus.data.tacticalPoint);
        // The techpriest carries two buffs that each add a cognition point when its turn begins, with no end.
        foreach (var _ in new[] { 1, 2 })
            ((INodeBuffable)Unit<NodeTechpriest>()).GetBuffs().Add(new Mechanicus.Dungeon.Data.Buffs.BuffCognitionPerTurn { nbTurn = -1 });
        Press<UIBtnEndTurn>();
        ContinueAwakening();
        Assert.True(Game.StepUntil(() => BattleManager.TurnManager.GetTurnNumber() == 2 && TechpriestPlays(), 2400), "the second round did not begin");
        // The second adds its point to the one the first added: the gauge of 4 holds 2.
        Assert.Equal(2, mechanicus.data.tacticalPoint);
        Game.NothingThrown();
    }

    [Fact]
    public void Rounds_advance_and_losing_the_team_loses_the_battle_back_in_exploration()
    {
        ToTechpriestTurn();
        Assert.Equal(1, BattleManager.TurnManager.GetTurnNumber());
        Press<UIBtnEndTurn>();
        ContinueAwakening();
        Assert.True(Game.StepUntil(() => BattleManager.TurnManager.GetTurnNumber() == 2 && TechpriestPlays(), 2400), "the second round did not begin");
        Assert.Same(Unit<NodeTechpriest>(), Current());
        Game.Steps(1);
        Press<UIBtnEndTurn>();
        // The warrior's second shot kills the techpriest, the last of the team.
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploDefeat, 3000), "the battle was not lost");
        Assert.Equal("Exploration", SceneManager.GetActiveScene().name);
        Assert.False(SceneManager.GetSceneByName(BattleScenes.RoomName).isLoaded);
        Game.NothingThrown();
    }

    /// <summary>Key 2 picks the skill of the skill bar's left weapon slot, the gamma pistol's shot; waits until it asks for a target.</summary>
    static void AimPistol() => Aim<TaskSkillGammaPistolPrepare>(KeyCode.Alpha2);

    /// <summary>Key 1 picks the skill of the skill bar's melee slot, the axe's swing; waits until it asks for a target.</summary>
    static void AimAxe() => Aim<TaskSkillPowerAxePrepare>(KeyCode.Alpha1);

    internal static void Aim<T>(KeyCode key) where T : class, ITaskSub
    {
        Host.SetKey(key, true);
        Game.Steps(1);
        Host.SetKey(key, false);
        Assert.True(Game.StepUntil(() => InputManager.GetAllContexts()[0] is InputContextControlSkill && BlackboxManager.GetSubTask<T>(false) != null, 900), "the skill was not picked");
    }

    /// <summary>
    /// The skill aimed at the warrior (a click on its tile) does nothing: the warrior keeps its health, the skill its aim;
    /// then the right button puts the skill away.
    /// </summary>
    static void Refused<T>(INodeControllable warrior) where T : class, ITaskSub
    {
        var health = Health(warrior);
        ClickTile(warrior.GridNode.Position.x, warrior.GridNode.Position.z);
        Game.Steps(60);
        Assert.Equal(health, Health(warrior));
        Assert.NotNull(BlackboxManager.GetSubTask<T>(false));
        Host.SetMouseButton(1, true);
        Game.Steps(1);
        Host.SetMouseButton(1, false);
        Game.Steps(30);
    }

    [Fact]
    public void The_techpriests_shot_through_the_wall_is_refused_and_killing_the_warrior_in_sight_wins_the_battle_then_the_objectives_Search_ends_the_mission()
    {
        ToTechpriestTurn();
        var mission = DungeonManager.mission;
        var warrior = Unit<NodeNecronWarrior>();
        var grid = HUDManager.HUDWorld.GetHud<HUDGridRadiusNode>();
        // The pointer on the pistol in the skill bar shows its shot, by its name, in the skill tooltip.
        Game.Hover(UIManager.GetUI<UISkillsDungeon>().weaponRangeLeft.GetComponentInChildren<UIBtnEquipmentWeapon>());
        Assert.True(Game.StepUntil(() => UIManager.GetUI<UISkillInfoContainer>().GetComponentInChildren<UISkillInfoBase>() != null), "no skill tooltip");
        var tooltip = UIManager.GetUI<UISkillInfoContainer>().GetComponentInChildren<UISkillInfoBase>();
        Assert.Equal("GammaPistolShot", ((TMPro.TextMeshProUGUI)Blank.Get(tooltip, "labelSkillName")).text);
        AimPistol();
        // From the deployment the wall hides the warrior: the shot has no target. The turn ends, the warrior comes round
        // the wall and shoots.
        Refused<TaskSkillGammaPistolPrepare>(warrior);
        Press<UIBtnEndTurn>();
        ContinueAwakening();
        Assert.True(Game.StepUntil(() => BattleManager.TurnManager.GetTurnNumber() == 2 && TechpriestPlays(), 2400), "the second round did not begin");
        AimPistol();
        ClickTile(warrior.GridNode.Position.x, warrior.GridNode.Position.z);
        Assert.True(Game.StepUntil(() => Health(warrior) == 0), "the shot did not kill the warrior");
        // The last enemy dead, the battle is won and exploration goes on.
        Assert.True(Game.StepUntil(() => BlackboxManager.GetCurrentTask() is TaskExploIdle && InputManager.GetAllContexts()[0] is InputContextExploIdle, 3000), "the battle was not won");
        Assert.Equal("Exploration", SceneManager.GetActiveScene().name);
        Assert.False(SceneManager.GetSceneByName(BattleScenes.RoomName).isLoaded);
        // The grid's tiles of the room left are gone with it.
        Assert.Equal(0, grid.transform.childCount);
        // Back in the objective's room, left be on the way: its Search wakes the necrons to the second level, whose
        // modifier the popup shows, and ends the mission.
        DungeonTests.WinMission(DungeonManager.map.GetRoomTiles().Single(r => r.GetEvent() == mission.primaryObjective.GetEvents().Single()));
        Assert.Equal(AWAKE_LEVEL.LEVEL_2, DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel());
        Assert.NotNull(DungeonManager.GetDungeonModifier(AWAKE_LEVEL.LEVEL_2));
        DungeonTests.BackInHub();
        Assert.True(Mechanicus.Saves.SaveManager.Get().dataArk.story.IsMissionDone(mission));
        Game.NothingThrown();
    }

    [Fact]
    public void The_deployed_canticle_chosen_in_battle_raises_the_techpriests_health()
    {
        ToTechpriestTurn();
        var techpriest = Unit<NodeTechpriest>();
        Assert.Equal(3, ((INodeDestroyable)techpriest).GetLife().GetMax(EntityLife.TYPE.HEALTH));
        Press<UICanticleOpen>();
        Assert.True(Game.StepUntil(() => Object.FindObjectsOfType<UICanticlesBtnChoose>().Length > 0 && InputManager.GetAllContexts()[0] is InputContextUICanticle), "no canticle offered");
        // Once the card has popped in.
        Game.Steps(60);
        var choose = Object.FindObjectsOfType<UICanticlesBtnChoose>().Single();
        var click = new PointerEventData(null) { button = PointerEventData.InputButton.Left };
        choose.OnPointerEnter(click);
        choose.OnPointerDown(click);
        ((IPointerClickHandler)choose).OnPointerClick(click);
        Assert.True(Game.StepUntil(() => DungeonManager.canticlesUsed.Count == 1 && BlackboxManager.GetCurrentTask() is TaskINodeControllableControlMe && !WaitUntilTimelineEmpty.Default.keepWaiting), "the turn did not go on");
        Assert.Equal(DungeonManager.canticles, DungeonManager.canticlesUsed);
        // The litany of life: one more health, to the top.
        Assert.Equal(4, ((INodeDestroyable)techpriest).GetLife().GetMax(EntityLife.TYPE.HEALTH));
        Assert.Equal(4, Health(techpriest));
        Game.NothingThrown();
    }
}
