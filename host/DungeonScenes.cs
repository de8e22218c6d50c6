using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.StandIn;
using ZenveVik.Engine3D;

/// <summary>
/// The dungeon's scenes (Exploration, BattleConfig, DungeonUI, the endings) and the plainest data their jobs need.
/// </summary>
public static class DungeonScenes
{
    public static void Register()
    {
        Host.RegisterScene("Exploration", Exploration);
        Host.RegisterScene("BattleConfig", BattleConfig);
        Host.RegisterScene("DungeonUI", DungeonUI);
        foreach (var ending in new[] { "Szaregon_Victorious", "Szaregon_Defeated", "Scaevola_Victorious", "Videx_Victorious" })
            Host.RegisterScene("Ending_Illustration_" + ending, () => Ending(ending));
    }

    /// <summary>BlackboxManager, and DungeonManager with its 3D engine, its map container (a root of its own:
    /// DungeonManager.Awake switches its own object off) and its table.</summary>
    static void Exploration()
    {
        var root = new GameObject("Exploration");
        var blackbox = root.AddComponent<BlackboxManager>();
        var dungeonObject = new GameObject("DungeonManager");
        var dungeon = dungeonObject.AddComponent<DungeonManager>();
        Blank.Set(dungeon, "refEngine3D", Engine(dungeonObject));
        Blank.Set(dungeon, "refMapContainer", new GameObject("MapContainer").transform);
        dungeon.table = Blank.Child(dungeonObject, "Table");
        Blank.Fill(dungeon, dungeonObject);
        Blank.Fill(blackbox, root);
    }

    /// <summary>The event's dialog: one choice of that name, whose actions run when it is taken.</summary>
    internal static void OneChoice(DungeonEvent dungeonEvent, string choice, params DungeonEventDialogAction[] actions)
    {
        dungeonEvent.startDialog = new DungeonEventDialog { descriptions = new List<DungeonEventDialogDescription>() };
        dungeonEvent.startDialog.choices.Add(new DungeonEventDialogChoice { choiceName = choice, actions = new List<DungeonEventDialogAction>(actions) });
    }

    /// <summary>An Engine3D whose camera container holds the main and line cameras and the pivot. The camera looks down
    /// on the room tilted 60 degrees from 25 units away, and zooms from 15 to 40 units away. Its field of view, 35 degrees,
    /// is its default, which it returns to on leaving the battle's deployment.</summary>
    static Engine3D Engine(GameObject parent)
    {
        var engine = Blank.Child(parent, "Engine3D").AddComponent<Engine3D>();
        var cameras = Blank.Child(engine.gameObject, "CameraContainer").AddComponent<CameraContainer>();
        var pivot = Blank.Child(cameras.gameObject, "Pivot");
        pivot.transform.localEulerAngles = new Vector3(60, 0, 0);
        Blank.Set(cameras, "pivot", pivot.transform);
        Blank.Set(cameras, "xRotationZoom", 60f);
        Blank.Set(cameras, "zoomMin", -40f);
        Blank.Set(cameras, "zoomMax", -15f);
        cameras.mainCamera = Blank.Child(pivot, "MainCamera").AddComponent<Camera>();
        cameras.mainCamera.transform.localPosition = new Vector3(0, 0, -25);
        cameras.mainCamera.fieldOfView = 35;
        cameras.mainCamera.gameObject.tag = "MainCamera";
        cameras.lineCamera = Blank.Child(pivot, "LineCamera").AddComponent<Camera>();
        engine.containerCamera = cameras;
        Blank.Fill(cameras, cameras.gameObject);
        Blank.Fill(engine, engine.gameObject);
        return engine;
    }

    /// <summary>What exploration needs of the battle's scene before a battle: BattleManager with its 3D engine.</summary>
    static void BattleConfig()
    {
        var battle = new GameObject("BattleConfig").AddComponent<BattleManager>();
        // Its 3D engine is a root of its own (BattleManager.Awake switches its own object off), so its camera wakes.
        Blank.Set(battle, "refEngine3D", Engine(new GameObject("BattleEngine")));
        BattleScenes.Battle(battle);
        Blank.Fill(battle, battle.gameObject);
    }

    /// <summary>The dungeon elements that UIManager.GetUI looks up.</summary>
    static readonly Type[] Elements =
    {
        typeof(UIBattleDefeat), typeof(UIBattleDeploy), typeof(UIBattleVictory), typeof(UIBgMachineSpirit), typeof(UIBtnDelay),
        typeof(UIBtnEndTurn), typeof(UIBtnMenu), typeof(UIBtnReinforcement), typeof(UIBuffInfoContainer), typeof(UICanticleActive),
        typeof(UICanticleOpen), typeof(UICanticles), typeof(UICharacs), typeof(UICharacters), typeof(UICinematic),
        typeof(UICognitionGaugeBattle), typeof(UICognitionGaugeExplo), typeof(UIContainerBattle), typeof(UIContainerCommon),
        typeof(UIContainerExplo), typeof(UIControl), typeof(UIDungeonDialogStoryManager), typeof(UIDungeonStoryManager),
        typeof(UIErrorMessage), typeof(UIErrorMessageMiddle), typeof(UIExploCanticle), typeof(UIExploControl), typeof(UIExploDeploy),
        typeof(UIExploEvent), typeof(UIExploEventEnd), typeof(UIExploEventsPreview), typeof(UIExploInitiative),
        typeof(UIExploMissionStart), typeof(UIExploTeamIndicator), typeof(UIMeta), typeof(UIMouseInfo), typeof(UINecronAwakening),
        typeof(UIObjectiveStart), typeof(UIObjectives), typeof(UIPostFX), typeof(UIPostFXBattle), typeof(UIPostFXHurtNecron),
        typeof(UIPostFXNecrons), typeof(UIResourceBlackstone), typeof(UISkillInfoContainer), typeof(UISkillsDungeon), typeof(UITurn),
        typeof(UITurnEntities),
    };

    /// <summary>
    /// UIManager on a Canvas, with its HUD containers, cameras, the dungeon's UI elements, the tutorial popups (the story
    /// managers with their sentence config), and its window manager holding the pause, save, load, settings and warning
    /// windows.
    /// </summary>
    static void DungeonUI()
    {
        var root = new GameObject("DungeonUI", typeof(RectTransform));
        root.AddComponent<Canvas>();
        var ui = root.AddComponent<UIManager>();
        foreach (var type in Elements)
        {
            var element = Blank.Child(root, type.Name).AddComponent(type);
            element.gameObject.AddComponent<RectTransform>();
            if (type == typeof(UINecronAwakening)) element.gameObject.AddComponent<UIPanel>();
            Prefabs(element);
            foreach (var c in element.GetComponents<MonoBehaviour>()) Blank.Fill(c, element.gameObject);
        }
        // The awakening popup writes its modifier out progressively.
        var description = ((Component)Blank.Get(root.GetComponentInChildren<UINecronAwakening>(), "txtBuffDescription")).gameObject;
        Blank.Fill(description.AddComponent<UIArkMechProgressiveTextMeshPro>(), description);
        // The team indicator's arrows are panels on the canvas, placed by their RectTransform; the team's arrow points
        // from the ground under the screen's centre.
        var indicator = root.GetComponentInChildren<UIExploTeamIndicator>(true);
        indicator.centerOnScreen = new Vector2(0.5f, 0.5f);
        foreach (var arrow in new[] { indicator.indicator, indicator.arrowPrefab }) arrow.gameObject.AddComponent<RectTransform>();
        // The scene's buttons: the awakening popup's Continue, the canticle view's close.
        var awakening = root.GetComponentInChildren<UINecronAwakening>(true);
        ((UIButtonGreen)Blank.Get(awakening, "btnContinue")).Button.onClick.AddListener(awakening.OnClickContinue);
        var close = (UICanticlesBtnToggleVisibility)Blank.Get(root.GetComponentInChildren<UICanticles>(true), "btnClose");
        close.gameObject.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(close.OnClick);
        // The canticle buttons' tooltip: a text info under each.
        foreach (var button in new Component[] { root.GetComponentInChildren<UIExploCanticle>(true), root.GetComponentInChildren<UICanticleOpen>(true) })
        {
            var info = Blank.Child(button.gameObject, "TextInfo").AddComponent<Mechanicus.Dungeon.HUD.HUDTextInfo>();
            Blank.Fill(info, info.gameObject);
        }
        var tutorials = Blank.Child(root, "UITutoStoryManager").AddComponent<UITutoStoryManager>();
        Blank.Fill(tutorials, tutorials.gameObject, 4);
        TutorialScenes.Popup(tutorials);
        foreach (var story in root.GetComponentsInChildren<StoryManager>(true)) Blank.Set(story, "config", Scenes.SentenceConfig());
        BattleScenes.UI(root);
        Blank.Fill(ui, root);

        var container = (Component)Blank.Get(Blank.Get(ui, "refWindowManager"), "windowContainer");
        // The pause menu's save window tells of a save replaced in an info window.
        Windows.Add(container.gameObject, typeof(UIWindowMenuPauseDungeon), typeof(UIWindowSaveGame), typeof(UIWindowLoadGame), typeof(UIWindowSettings), typeof(UIWindowWarning), typeof(UIWindowInfo));
    }

    /// <summary>An element's prefabs (fields named pr... or ...prefab...): prefabs with their component, not children
    /// (a child element would be one more element for UIManager). A cognition point shows an image.</summary>
    static void Prefabs(Component element)
    {
        for (var t = element.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!typeof(Component).IsAssignableFrom(f.FieldType) || !(f.Name.StartsWith("pr") || f.Name.ToLower().Contains("prefab"))) continue;
                var prefab = Host.Prefab(f.Name, f.FieldType);
                if (f.FieldType == typeof(UICognitionItem)) prefab.AddComponent<UnityEngine.UI.Image>();
                // An event's preview is its button, which opens the event; a card flies off as a UI object when chosen.
                if (f.FieldType == typeof(UIExploEventPreview)) prefab.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(prefab.GetComponent<UIExploEventPreview>().OnClick);
                if (f.FieldType == typeof(UICanticlesBtnChoose)) prefab.AddComponent<RectTransform>();
                Blank.Fill(prefab.GetComponent(f.FieldType), prefab);
                // A reward's blueprint tile shows the blueprint it is handed, none before.
                foreach (var tile in prefab.GetComponentsInChildren<UIBlueprint>(true)) tile.Blueprint = null;
                f.SetValue(element, prefab.GetComponent(f.FieldType));
            }
    }

    /// <summary>An ending illustration: nothing in the code names its objects, so it loads with a note.</summary>
    static void Ending(string name)
    {
        new GameObject("Ending_Illustration_" + name);
        Console.WriteLine("host: the ending " + name + " is an illustration; no code of the game runs in it");
    }

    static T Library<T>(GameObject config) where T : Component => config.transform.Find(typeof(T).Name).GetComponent<T>();

    /// <summary>
    /// The dungeon's data in the Config scene's libraries: the two sides, the map's shapes and tiles, the mission
    /// events (start, opened door, a fight, the objective's), the missions' primary objective, what each awakening
    /// level brings, one canticle, the techpriest's entity and skills. The missions themselves are the hub's (HubScenes.Data).
    /// </summary>
    public static void Data(GameObject config)
    {
        var missions = (List<Mission>)Blank.Get(Library<MissionLibrary>(config).missions, "missions");

        var mechanicus = Host.Asset<Faction>("Mechanicus", f => f.type = Faction.TYPE.MECHANICUS);
        var necron = Host.Asset<Faction>("Necron", f => f.type = Faction.TYPE.NECRON);
        mechanicus.relations = new[] { Relation(mechanicus, Faction.RELATION_TYPE.SAME), Relation(necron, Faction.RELATION_TYPE.HOSTILE) };
        necron.relations = new[] { Relation(necron, Faction.RELATION_TYPE.SAME), Relation(mechanicus, Faction.RELATION_TYPE.HOSTILE) };
        var players = Library<DungeonLibrary>(config).players = new List<Player>
        {
            Host.Asset<Player>("Mechanicus", p => { Blank.Set(p, "faction", mechanicus); p.isControllable = true; }),
            Host.Asset<Player>("Necron", p => Blank.Set(p, "faction", necron)),
        };

        var map = Library<MapLibrary>(config);
        var shape = (RoomShape)Blank.AddOne(map, "roomShapes", null);
        shape.cells = new List<Vector2> { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
        Mesh(shape.prefabShape);
        foreach (var part in new[] { "meshArea", "meshBorders", "meshWalls" }) Mesh(((Component)Blank.Get(map.roomTile, part)).gameObject);
        Blank.Child(map.roomTile.gameObject, "Trigger").AddComponent<RoomTrigger>();
        Blank.AddOne(map, "columnShapes", null);
        Blank.AddOne(map, "gridTiles", null);

        var events = Library<MissionLibrary>(config).events;
        // The start room's event, which its preview opens: its one choice ends it, back to exploring.
        var start = Event("Start", DungeonEvent.TYPE.EMPTY, typeof(NodeDungeonEventDefault));
        OneChoice(start, "Leave", new DungeonEventDialogActionEnd());
        ((List<DungeonEvent>)Blank.Get(events, "startEvents")).Add(start);
        // The door leads on at once: no dialog, its one action takes the team through.
        var door = Event("OpenedDoor", DungeonEvent.TYPE.DOOR, typeof(NodeDungeonEventDoor));
        door.noDialog = true;
        door.noDialogActions.Add(new DungeonEventDialogActionDoor());
        Blank.Set(events, "openedDoorEvent", door);
        // The fight: it plays on entering its room, and its one choice launches the room's battle; the battle won ends it.
        var fight = Event("Fight", DungeonEvent.TYPE.FIGHT, typeof(NodeDungeonEventDefault));
        fight.autoExecute = true;
        OneChoice(fight, "Fight", new DungeonEventDialogActionFight { victoryActions = { new DungeonEventDialogActionEnd() } });
        ((List<DungeonEvent>)Blank.Get(events, "fightEvents")).Add(fight);

        // The objective: an event that its room's event preview opens, so the team may pass on to the fight beyond; its
        // one choice wakes the necrons a level up, then ends it.
        var cache = Event("Cache", DungeonEvent.TYPE.GENERIC, typeof(NodeDungeonEventDefault));
        var wake = new DungeonEventDialogActionRewardIncreaseAwakening();
        Blank.Set(wake, "overrideAwakening", true);
        Blank.Set(wake, "overridedAwakening", 5);
        OneChoice(cache, "Search", wake, new DungeonEventDialogActionEnd());
        // What each awakening level brings (the gauge rises to level 7 at most): one modifier a level.
        Blank.Set(Library<MissionLibrary>(config).modifiers, "modifiers", Enumerable.Range(1, 7).ToDictionary(l => (AWAKE_LEVEL)l, l => new List<DungeonModifier> { Host.Asset<DungeonModifier>("Awakening" + l) }));
        foreach (var mission in missions)
        {
            // The objective's name, which the hub's mission detail lists.
            var objective = new ObjectiveCompleteSpecificsEvents { dungeonEvents = new List<DungeonEvent> { cache } };
            Blank.Set(objective, "objectiveName", "Cache");
            mission.primaryObjective.completeSpecificsEvents = objective; // its rewards are the hub's (HubScenes.Rewards)
        }

        // The canticle a new game owns.
        ((List<Canticle>)Blank.Get(Library<MechanicusLibrary>(config).canticleConfig, "canticles")).Add(
            Host.Asset<Canticle>("LitanyOfLife", c =>
            {
                c.type = CANTICLE.LITANY_OF_LIFE;
                c.level = CANTICLE_LEVEL.LVL_1;
                c.canticleName = "LitanyOfLife";
                // In battle it raises the mechanicus units' maximum health by 1.
                Blank.Set(c, "buffs", new Dictionary<Faction.TYPE, List<Mechanicus.Dungeon.Data.Buffs.BuffPlayer>> { [Faction.TYPE.MECHANICUS] = new List<Mechanicus.Dungeon.Data.Buffs.BuffPlayer> { new Mechanicus.Dungeon.Data.Buffs.BuffPlayerUpdateHpMax { hp = 1 } } });
            }));
        var exploration = Library<ExplorationLibrary>(config);
        exploration.roomIcoFight = Host.Prefab("RoomIcoFight", typeof(RoomTilePreviewIcon));
        Blank.Fill(exploration.roomIcoFight.GetComponent<RoomTilePreviewIcon>(), exploration.roomIcoFight);

        var mechanicusLibrary = Library<MechanicusLibrary>(config);
        // The techpriest's entity, with its HUD and model (BattleScenes); its renderer holds the point at eye height that its
        // line of sight starts from, and its pivot turns as it walks.
        var entity = mechanicusLibrary.techpriestDefaultData.prefabEntity = Host.Prefab("Techpriest", typeof(NodeTechpriest), typeof(UniqueId), typeof(NodeHUDBattle), typeof(NodeRenderer3D));
        Blank.Child(entity, "POINT_SEARCH_0").transform.localPosition = new Vector3(0, 1.1f, 0);
        entity.GetComponent<Node>().pivot = Blank.Child(entity, "Pivot").transform;
        BattleScenes.UnitHud(entity);
        BattleScenes.Model(entity);
        Blank.Set(entity.GetComponent<NodeTechpriest>(), "player", players[0]);
        foreach (var c in entity.GetComponentsInChildren<MonoBehaviour>(true)) if (!(c is NodeHUD)) Blank.Fill(c, c.gameObject);
        foreach (var techpriest in mechanicusLibrary.newGameTechpriests.Append(mechanicusLibrary.techpriestDefaultData))
        {
            foreach (var skill in (List<Skill>)Blank.Get(techpriest, "skills")) Info(skill);
            // It walks 6 tiles a second with its move skill, which the battle finds by its tag.
            techpriest.movementSpeed = 6;
            // Its actions in a turn are not limited (-1).
            techpriest.aiNbActionMax = -1;
            Info((Skill)Blank.Get(techpriest, "skillMove"));
            Blank.Set(Blank.Get(Blank.Get(techpriest, "skillMove"), "tag"), "tags", new List<SkillBehaviourTag.TAG> { SkillBehaviourTag.TAG.MOVE });
        }
    }

    /// <summary>A mesh and its renderer, with a material.</summary>
    static void Mesh(GameObject go)
    {
        go.AddComponent<MeshFilter>();
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material((Shader)null) { name = go.name };
    }

    static Faction.FactionRelation Relation(Faction other, Faction.RELATION_TYPE relation) => new Faction.FactionRelation { otherFaction = other, relation = relation };

    internal static DungeonEvent Event(string name, DungeonEvent.TYPE type, Type node) => Host.Asset<DungeonEvent>(name, e =>
    {
        e.type = type;
        var prefab = Host.Prefab(name, node, typeof(Node), typeof(UniqueId));
        foreach (var c in prefab.GetComponents<MonoBehaviour>()) Blank.Fill(c, prefab);
        e.node = (INodeDungeonEvent)prefab.GetComponent(node);
    });

    /// <summary>A skill's rules: the default ones.</summary>
    static void Info(Skill skill) => ((SkillBehaviourInfo)Blank.Get(skill, "info")).info = new SkillInfoDefault();
}
