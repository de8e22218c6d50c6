using System.Collections.Generic;
using System.Linq;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Mechanicus;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.RandomSpawns;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.StandIn;
using ZenveVik.Engine3D;
using ZenveVik.Utils;

/// <summary>
/// The battle's scenes: what BattleConfig holds for a fight (the dungeon's BattleConfig builder calls Battle), and one
/// fight room, a scene named by its RoomData under Resources "Rooms/": the room's cell, a wall that blocks, the
/// team's deployment tiles and one spawn tile for an enemy.
/// </summary>
public static class BattleScenes
{
    public const string RoomName = "Room_Fight";

    public static void Register()
    {
        Host.RegisterScene(RoomName, Room);
    }

    /// <summary>
    /// What the battle adds to BattleConfig: the grid manager under the battle manager (its objects are
    /// initialized when a battle starts), the turn manager and the A* graphs beside it, the servoskull points, the
    /// camera's close-up.
    /// </summary>
    public static void Battle(BattleManager manager)
    {
        var root = manager.gameObject;
        Blank.Child(root, "GridManager").AddComponent<GridManager>();
        new GameObject("TurnManager").AddComponent<TurnManager>();
        new GameObject("AstarPath").AddComponent<AstarPath>();
        Blank.Set(manager, "refServoskullDefaultPoints", Blank.Child(root, "ServoskullPoints").AddComponent<NodeServoskullPoints>());
        // The battle's world HUD: in the room, the lines, the tile cursor, the grid's tiles, the glitching tiles, the
        // objects and shapes the steps draw; on the canvas, the move's point cost, its opportunity marker and its cancel
        // and validate buttons (bound to the move's handlers).
        var hud = Blank.Child(root, "HUDManager");
        hud.AddComponent<NodeHUDBattle>();
        // A move shows up to two cursors, at its first and second destinations, and their two point costs.
        foreach (var type in new[] { typeof(HUDLine), typeof(HUDCursor), typeof(HUDCursor), typeof(HUDGridRadiusNode), typeof(HUDGridHighlightedNodeInNoosphere), typeof(HUDTileGlitches), typeof(HUDObject), typeof(HUDShape) })
            Element(hud, type);
        var validation = Host.Prefab("HUDMoveValidation", typeof(RectTransform), typeof(HUDMoveValidation));
        var move = validation.GetComponent<HUDMoveValidation>();
        Blank.Set(move, "btnCancel", Windows.Button(validation, move.BtnCancel));
        Blank.Set(move, "btnValidate", Windows.Button(validation, move.BtnValidate));
        var canvasHuds = new List<HUDElement> { move };
        foreach (var type in new[] { typeof(HUDTacticalPointCost), typeof(HUDTacticalPointCost), typeof(HUDMoveOpportunity) })
        {
            var prefab = Host.Prefab(type.Name, typeof(RectTransform), type);
            Blank.Fill(prefab.GetComponent(type), prefab);
            canvasHuds.Add((HUDElement)prefab.GetComponent(type));
        }
        Blank.Set(hud.AddComponent<HUDManager>(), "uiHuds", canvasHuds);
        // The noosphere's particles, under the camera.
        var camera = ((Engine3D)Blank.Get(manager, "refEngine3D")).containerCamera;
        Blank.Child(camera.gameObject, "NoosphereParticles").AddComponent<UINoosphereParticles>();
        // The battle's camera (its engine's, looking down on the room) has a close-up 10 units away, closer than its zoom,
        // with a view of 40 degrees, wider than its 30 (a camera seeing nothing, 0 degrees, finds no point under the pointer).
        Blank.Set(camera, "zoomCinematic", -10f);
        Blank.Set(camera, "zoomMaxFoV", 40f);
    }

    /// <summary>A HUD element under that object, its fields blank.</summary>
    static void Element(GameObject parent, System.Type type)
    {
        var element = Blank.Child(parent, type.Name).AddComponent(type);
        Blank.Fill(element, element.gameObject);
    }

    /// <summary>
    /// A unit's HUD, over it in the room: its health, buffs, info texts, selection and hover marks, distance to a target,
    /// aim line and tactical points.
    /// </summary>
    public static void UnitHud(GameObject unit)
    {
        foreach (var type in new[] { typeof(HUDEntityLife), typeof(HUDBuffList), typeof(HUDBuff), typeof(HUDTextInfo), typeof(HUDSelectable), typeof(HUDHoverable), typeof(HUDFOVDistance), typeof(HUDAimTarget), typeof(HUDTacticalPointBar) })
            Element(unit, type);
    }

    /// <summary>
    /// Where the battle's buttons stand in DungeonUI: in the control bar; the delay button's separate end turn button
    /// is the end turn element, and its label is a text info.
    /// </summary>
    public static void UI(GameObject dungeonUI)
    {
        // The control bar holds the end turn, delay and canticle buttons, that it shows.
        var control = dungeonUI.GetComponentInChildren<UIControl>(true).transform;
        foreach (var button in new Component[] { dungeonUI.GetComponentInChildren<UIBtnEndTurn>(true), dungeonUI.GetComponentInChildren<UIBtnDelay>(true), dungeonUI.GetComponentInChildren<UICanticleOpen>(true) })
            button.transform.SetParent(control, false);
        var delay = dungeonUI.GetComponentInChildren<UIBtnDelay>(true);
        delay.btnEndTurn = dungeonUI.GetComponentInChildren<UIBtnEndTurn>(true).gameObject;
        var label = Blank.Child(delay.gameObject, "TextInfo").AddComponent<Mechanicus.Dungeon.HUD.HUDTextInfo>();
        Blank.Fill(label, label.gameObject);
        // The skill bar's weapon slots each hold their button (keys 1 to 8 press them in turn); the bar holds the shown
        // unit's buff info.
        var bar = dungeonUI.GetComponentInChildren<UISkillsDungeon>(true);
        dungeonUI.GetComponentInChildren<UIBuffInfoContainer>(true).transform.SetParent(bar.transform, false);
        foreach (var slot in new[] { bar.weaponMelee, bar.weaponRangeLeft, bar.weaponRangeRight, bar.servoskull, bar.backpackItem2, bar.backpackItem3, bar.mechadendriteLeft, bar.mechadendriteRight })
        {
            var button = Blank.Child(slot.gameObject, "Button");
            Blank.Set(button.AddComponent<UIBtnEquipmentWeapon>(), "uiWeapon", slot);
            button.AddComponent<UISkillButton>();
            button.AddComponent<UIStateButton>();
            foreach (var c in button.GetComponents<MonoBehaviour>()) Blank.Fill(c, button);
        }
        // The turn order's entries stand beside its panel, not in it: hiding the panel cleans them, and an entry looks up
        // its tooltip while it shows its state. After the current unit's entry, three more: the battle's two units take the
        // rest of the round, its end (the necrons' activity) and the next round's first.
        var turns = dungeonUI.GetComponentInChildren<UITurnEntities>(true);
        foreach (var entry in turns.GetComponentsInChildren<UITurnEntityInfo>(true)) entry.transform.SetParent(turns.transform.parent, false);
        for (int i = 0; i < 3; i++)
        {
            var entry = Blank.Child(turns.transform.parent.gameObject, "TurnEntity" + i).AddComponent<UITurnEntityInfo>();
            Blank.Fill(entry, entry.gameObject);
            ((List<UITurnEntityInfo>)Blank.Get(turns, "turnEntities")).Add(entry);
        }
        // The skill tooltip's panel.
        var tooltip = (GameObject)Blank.Get(dungeonUI.GetComponentInChildren<UISkillInfoContainer>(true), "prefabSkillInfo");
        Blank.Fill(tooltip.AddComponent<UISkillInfoBase>(), tooltip);
        // A cognition point's gain and use effects are particles.
        foreach (var gauge in dungeonUI.GetComponentsInChildren<UICognitionGauge>(true))
            foreach (var vfx in new[] { gauge.prCognitionItem.vfxGain, gauge.prCognitionItem.vfxUse }) vfx.AddComponent<ParticleSystem>();
    }

    /// <summary>
    /// The fight room: one cell (10 by 10 tiles around the origin) on its floor, a wall across the middle with a gap at its
    /// east end, the team's deployment tiles on one side, the enemy's spawn tile on the other.
    /// </summary>
    static void Room()
    {
        var root = new GameObject("Room");
        var room = root.AddComponent<Room>();
        room.type = Mechanicus.Dungeon.Data.Level.Room.TYPE.FIGHT;
        room.roomData = Resources.Load<RoomData>("Rooms/" + RoomName);
        room.cells = new List<Vector2> { Vector2.zero };
        var template = Blank.Child(root, "Template_1").AddComponent<RoomTemplate>();
        template.data = new RoomTemplateData { objectives = new List<ObjectiveBattle> { new ObjectiveKillAllEnemies() } };
        room.defaultEntityContainer = Blank.Child(root, "Entities").AddComponent<RoomDefaultEntityContainer>();
        var bounds = Blank.Child(root, "CameraBounds").AddComponent<RoomCameraBounds>();
        bounds.SetBounds(new Vector3(-5, 0, -5), new Vector3(5, 0, 5));
        room.cameraFloorPositionBounds = bounds;

        // The floor under the grid, on the ground layer that the grids' height check finds.
        var floor = Blank.Child(template.gameObject, "Floor");
        floor.layer = LayerMask.NameToLayer("Ground");
        floor.transform.position = new Vector3(0, -1, 0);
        floor.AddComponent<BoxCollider>().size = new Vector3(10, 1, 10);
        // The wall fills the row of tiles north of the middle but its two east ones: on the layer that makes tiles
        // unwalkable and cuts grid links, and on the highest obstacle layer, that blocks line of sight.
        foreach (var layer in new[] { "NotWalkable", "Obstacle4" })
        {
            var wall = Blank.Child(template.gameObject, "Wall" + layer);
            wall.layer = LayerMask.NameToLayer(layer);
            wall.transform.position = new Vector3(-1, 0.5f, 0.5f);
            wall.AddComponent<BoxCollider>().size = new Vector3(8, 3, 1);
        }

        // The team deploys on the three tiles at the south-west; the enemy spawns to the north-east.
        var deployment = Blank.Child(template.gameObject, "Deployment").AddComponent<AreaSpawnDataMb>();
        var tiles = Blank.Child(deployment.gameObject, "Bounds");
        var cube = Blank.Child(tiles, "Cube");
        cube.AddComponent<MeshRenderer>();
        cube.transform.position = new Vector3(-3.5f, 0, -4f);
        cube.transform.localScale = new Vector3(3, 1, 2);
        Blank.Set(deployment, "boundsContainer", tiles);
        Blank.Child(deployment.gameObject, "AreaSpawn").AddComponent<AreaSpawn>();
        var spawn = Blank.Child(template.gameObject, "SpawnEnemy").AddComponent<AreaSpawnEnemy>();
        spawn.transform.position = new Vector3(2.5f, 0, 3.5f);
    }

    /// <summary>
    /// The fight room's data, found by the dungeon library under Resources "Rooms/", and the enemy the dungeon
    /// library's spawn configuration deploys on the room's spawn tile: one necron warrior with its behaviour tree, whose
    /// data is its entry in the necrons' config.
    /// </summary>
    public static void Data(GameObject config)
    {
        var roomData = Host.Asset<RoomData>(RoomName, r =>
        {
            r.type = Mechanicus.Dungeon.Data.Level.Room.TYPE.FIGHT;
            // In the missions' sector.
            r.tileset = ((List<Mission>)Blank.Get(config.GetComponentInChildren<MissionLibrary>(true).missions, "missions"))[0].tileset;
            r.templates.Add(new RoomTemplateData { template = RoomTemplateData.TEMPLATE.TEMPLATE_1, objectives = new List<ObjectiveBattle>() });
        });
        Host.RegisterResource("Rooms/" + RoomName, roomData);

        var library = config.GetComponentInChildren<DungeonLibrary>(true);
        var deployment = Host.Asset<RandomSpawnDeployment>("Deployment");
        var warrior = Enemy(library);
        deployment.entitiesData.Add(new RandomSpawnEntityData { point = 1, weight = 1, min = 1, max = 1, entity = warrior });
        var spawns = (RandomSpawnConfig)Blank.Get(library, "defaultRandomSpawnConfig");
        spawns.deployments.Add(deployment);

        // The necrons' config holds the warrior's data, which the mission detail's and the deployment preview's enemy
        // lists and the reward window's kills look up: a kill earns 40 blackstone.
        var data = (NecronWarriorDataBase)Blank.Get(warrior, "refData");
        data.resourceEndMissionScore = 40;
        config.GetComponentInChildren<MechanicusLibrary>(true).necronsConfig.necrons[data.GetEntityType()] = data;

        // The new-game techpriest (the hub's data) carries a gamma pistol in its left weapon slot, whose shot is the battle's:
        // 4 health on a hostile unit within 12 tiles and in sight, enough to kill the warrior.
        var shot = Shot("GammaPistolShot", SkillBehaviourTag.TAG.BASE_ATTACK, new ActionNodeTechpriestAttackGammaPistol(), 4);
        Action(shot, new TaskSkillGammaPistolPrepare());
        var pistol = Weapon("GammaPistol", shot);
        // In its right hand an axe, whose swing, on a hostile unit next to it for 1 health, is its opportunity attack on an
        // enemy that walks past it; its other skills make none. The player picks the swing too (the skill bar's melee slot)
        // and prepares it as the game's axes are prepared.
        var swing = Attack("AxeSwing", SkillBehaviourTag.TAG.BASE_ATTACK, SkillBehaviourType.TYPE.ATTACK_MELEE, new ActionNodeTechpriestAttackAxeLvl1(), 1, 1.5f);
        Action(swing, new TaskSkillPowerAxePrepare());
        Blank.Set(swing, "opportunityAttack", new SkillBehaviourOpportunityAttack());
        var axe = Weapon("Axe", swing);
        var techpriest = config.GetComponentInChildren<MechanicusLibrary>(true).newGameTechpriests[0];
        var equipments = (Dictionary<Mechanicus.Data.Customizations.SLOT, Equipment>)Blank.Get(techpriest, "slotEquipments");
        equipments[Mechanicus.Data.Customizations.SLOT.WEAPON_LEFT] = pistol;
        equipments[Mechanicus.Data.Customizations.SLOT.WEAPON_RIGHT] = axe;
        foreach (var skill in ((List<Skill>)Blank.Get(techpriest, "skills")).Append((Skill)Blank.Get(techpriest, "skillMove")))
            Blank.Set(skill, "opportunityAttack", null);
    }

    /// <summary>
    /// A weapon with that one skill: no machine spirit, no part of the techpriest's model (the skill bar places it by its
    /// skill's type and tag).
    /// </summary>
    static Equipment Weapon(string name, Skill skill) => Host.Asset<Equipment>(name, e =>
    {
        Blank.Fill(e, null);
        Blank.Set(e, "machineSpirit", null);
        Blank.Set(e, "modelCustomize", null);
        ((List<Skill>)Blank.Get(Blank.Get(e, "skills"), "skills")).Add(skill);
    });

    /// <summary>An action, that the skill bar shows, and that the player prepares (picks its target) before it executes.</summary>
    static void Action(Skill skill, object prepare)
    {
        ((List<SkillBehaviourType.TYPE>)Blank.Get(Blank.Get(skill, "type"), "types")).Add(SkillBehaviourType.TYPE.ACTION);
        Blank.Set(Blank.Get(skill, "task"), "prepare", prepare);
    }

    static NecronWarrior Enemy(DungeonLibrary library)
    {
        var prefab = Host.Prefab("NecronWarrior", typeof(NodeNecronWarrior), typeof(UniqueId), typeof(NodeHUDBattle), typeof(BehaviorTree), typeof(NodeRenderer3D));
        UnitHud(prefab);
        var traversal = Blank.Child(prefab, "Traversal");
        traversal.AddComponent<NodeTraversalProvider>();
        traversal.AddComponent<Pathfinding.Seeker>();
        SearchPoint(prefab);
        prefab.GetComponent<Node>().pivot = Blank.Child(prefab, "Pivot").transform;
        // The model's animator plays nothing here: no animation event comes, which a disabled animator tells.
        var model = Blank.Child(prefab, "Model");
        model.AddComponent<Animator>().enabled = false;
        // The model's body, that the pointer picks the warrior by.
        var body = model.AddComponent<BoxCollider>();
        body.center = new Vector3(0, 1, 0);
        body.size = new Vector3(0.8f, 2, 0.8f);
        // The tree runs when the warrior's turn enables it, not when the warrior spawns.
        prefab.GetComponent<BehaviorTree>().StartWhenEnabled = false;
        Blank.Set(prefab.GetComponent<NodeNecronWarrior>(), "player", library.players.Find(p => p.name == "Necron"));
        var data = Host.Asset<NecronWarriorDataBase>("NecronWarrior", d =>
        {
            d.prefabEntity = prefab;
            d.unitName = "NecronWarrior";
            // Its portrait, a blank one, that the turn order shows.
            d.sprAvatar = Sprite.Create(new Texture2D(1, 1) { name = "NecronWarrior" }, new Rect(0, 0, 1, 1), Vector2.zero);
            d.life = new EntityLife(4, 0, 0);
            d.damage = 1;
            d.initiative = -20;
            d.movementRangeMax = 12;
            d.movementSpeed = 6;
            d.aiNbActionMax = 2;
            Blank.Set(d, "slotEquipments", new Dictionary<SLOT, Equipment>());
            d.behaviors.Add(new EntityControllableBehaviorInfo { behaviorTree = Behaviour() });
            Blank.Set(d, "skillMove", Skill("Move", SkillBehaviourTag.TAG.MOVE));
            ((List<Skill>)Blank.Get(d, "skills")).Add(GaussFlayer());
        });
        var warrior = new NecronWarrior();
        Blank.Set(warrior, "refData", data);
        return warrior;
    }

    /// <summary>
    /// A techpriest's model, that the tile cursor previews. Its animator plays nothing here: no animation event comes, so
    /// a step that waits for one gives up after its 10 seconds.
    /// </summary>
    public static void Model(GameObject unit) => Blank.Child(unit, "Model").AddComponent<NodeRenderer3DModel>().Animator.enabled = false;

    /// <summary>The point at eye height that a unit's line of sight starts from.</summary>
    static void SearchPoint(GameObject unit) => Blank.Child(unit, "POINT_SEARCH_0").transform.localPosition = new Vector3(0, 1.1f, 0);

    /// <summary>A named skill with the default rules (the hub's, HubScenes.Skill) and its tag; it makes no opportunity attack.</summary>
    static Skill Skill(string name, SkillBehaviourTag.TAG tag)
    {
        var skill = HubScenes.Skill(name);
        Blank.Set(skill, "opportunityAttack", null);
        Blank.Set(Blank.Get(skill, "tag"), "tags", new List<SkillBehaviourTag.TAG> { tag });
        return skill;
    }

    /// <summary>
    /// The warrior's gauss flayer: a ranged attack on one hostile unit within 12 tiles and in sight (colliders on the
    /// obstacle layers block it), for 2 health.
    /// </summary>
    static Skill GaussFlayer() => Shot("GaussFlayer", SkillBehaviourTag.TAG.GAUSS_FLAYER, new ActionNodeNecronWarriorAttackGaussFlayer(), 2);

    /// <summary>A ranged attack on one hostile unit within 12 tiles and in sight, for that much health.</summary>
    static Skill Shot(string name, SkillBehaviourTag.TAG tag, object action, int health) => Attack(name, tag, SkillBehaviourType.TYPE.ATTACK_RANGE, action, health, 12);

    /// <summary>An attack of that type on one hostile unit within that range and in sight, for that much health.</summary>
    static Skill Attack(string name, SkillBehaviourTag.TAG tag, SkillBehaviourType.TYPE type, object action, int health, float range)
    {
        var skill = Skill(name, tag);
        Blank.Set(Blank.Get(skill, "type"), "types", new List<SkillBehaviourType.TYPE> { type });
        var task = Blank.Get(skill, "task");
        Blank.Set(task, "executeAttack", new TaskSkillAttackSingleTargetExecute());
        Blank.Set(task, "actionAttack", action);
        var area = new AreaRangeCircle();
        Blank.Set(area, "range", new ValueRangeFloat(0, range));
        var damage = new SkillBehaviourTargetInfoValue();
        Blank.Set(damage, "value", new ValueRangeInt(health, health));
        Blank.Set(damage, "type", DamageConstant.DAMAGE_TYPE.HEALTH);
        var target = new SkillBehaviourTargetInfo();
        Blank.Set(target, "fovLevel", EngineConfig.ENVIRONMENT.Obstacle1);
        Blank.Set(target, "constraints", new List<TargetSearchConstraint>());
        Blank.Set(target, "hitBehaviours", new List<DamageConstant.HIT_BEHAVIOURS>());
        Blank.Set(target, "targetRelations", new List<Faction.RELATION_TYPE> { Faction.RELATION_TYPE.HOSTILE });
        Blank.Set(target, "areaRange", area);
        ((List<SkillBehaviourTargetInfoValue>)Blank.Get(target, "values")).Add(damage);
        Blank.Set(Blank.Get(skill, "target"), "targetInfos", new List<SkillBehaviourTargetInfo> { target });
        return skill;
    }

    /// <summary>
    /// The warrior's behaviour: it looks for the places within its move from where its gauss flayer has a target in
    /// sight, takes the closest target and the closest such place, moves there (unless it stands there) and shoots;
    /// with nothing in sight it stays; its turn then ends.
    /// </summary>
    static ExternalBehaviorTree Behaviour()
    {
        const SkillBehaviourTag.TAG gauss = SkillBehaviourTag.TAG.GAUSS_FLAYER;
        var attack = new Sequence();
        attack.AddChild(new GetTargetsInRangeWithMoveSkill { skillTag = gauss, sharedTargetActions = Shared(new SharedListTargetAction { Value = new List<TargetAction>() }, "actions") });
        attack.AddChild(new SelectClosestTargetAndClosestMove { sharedTargetActions = Shared(new SharedListTargetAction { Value = new List<TargetAction>() }, "actions"), sharedTargetActionSelected = Shared(new SharedTargetAction(), "target") });
        var move = new Selector();
        move.AddChild(new ActionSkillMove { skillTag = SkillBehaviourTag.TAG.MOVE, sharedTargetAction = Shared(new SharedTargetAction(), "target") });
        move.AddChild(new ActionEndTurn());
        attack.AddChild(move);
        attack.AddChild(new ActionSkillAttack { skillTag = gauss, sharedTargetAction = Shared(new SharedTargetAction(), "target") });
        return Tree("NecronWarrior", attack);
    }

    /// <summary>
    /// A behaviour tree asset that runs the given behaviour, its turn ending without acting where that fails; the
    /// unit's turn then ends.
    /// </summary>
    public static ExternalBehaviorTree Tree(string name, BehaviorDesigner.Runtime.Tasks.Task behaviour)
    {
        var act = new Selector();
        act.AddChild(behaviour);
        act.AddChild(new ActionEndTurn());
        var root = new Sequence();
        root.AddChild(act);
        root.AddChild(new ActionINodeControllableEndTurn());
        return Host.Asset<ExternalBehaviorTree>(name, b => b.BehaviorSource.RootTask = root);
    }

    public static T Shared<T>(T variable, string name) where T : SharedVariable
    {
        variable.Name = name;
        variable.IsShared = true;
        return variable;
    }

    /// <summary>
    /// The troop's unit (the skitarii ranger of HubScenes.Troops), built like the techpriest's: its entity on the
    /// mechanicus side with its HUD and model; it walks 6 tiles a second and plays all its actions in its turn, after
    /// the techpriest's and before the warrior's. Its galvanic rifle, in its left weapon slot (the skill bar's key 2),
    /// shoots a hostile unit within 12 tiles and in sight for 2 health.
    /// </summary>
    public static void Troop(GameObject config)
    {
        var ranger = config.GetComponentInChildren<MechanicusLibrary>(true).skitariiRangerDefaultData;
        var entity = ranger.prefabEntity = Host.Prefab("SkitariiRanger", typeof(NodeSkitariiRanger), typeof(UniqueId), typeof(NodeHUDBattle), typeof(NodeRenderer3D));
        SearchPoint(entity);
        entity.GetComponent<Node>().pivot = Blank.Child(entity, "Pivot").transform;
        UnitHud(entity);
        Model(entity);
        Blank.Set(entity.GetComponent<NodeSkitariiRanger>(), "player", config.GetComponentInChildren<DungeonLibrary>(true).players[0]);
        foreach (var c in entity.GetComponentsInChildren<MonoBehaviour>(true)) if (!(c is NodeHUD)) Blank.Fill(c, c.gameObject);
        ranger.movementSpeed = 6;
        ranger.aiNbActionMax = -1;
        ranger.initiative = -10;
        Blank.Set(ranger, "skillMove", Skill("RangerMove", SkillBehaviourTag.TAG.MOVE));
        var shot = Shot("GalvanicRifleShot", SkillBehaviourTag.TAG.BASE_ATTACK, new ActionNodeSkitariiRangerAttackGalvanicRifle(), 2);
        Action(shot, new TaskSkillGalvanicRiflePrepare());
        ((Dictionary<SLOT, Equipment>)Blank.Get(ranger, "slotEquipments"))[SLOT.WEAPON_LEFT] = Weapon("GalvanicRifle", shot);
    }
}
