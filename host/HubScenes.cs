using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using ZenveVik.AssetLibrary;

/// <summary>
/// The hub's scenes (ArkGlobal: the ship's four sectors; ArkUI: the hub's windows and pop-ups) and the plainest hub
/// data in the Config scene's libraries: the missions with their giver and sectors, a techpriest model, an XP table.
/// </summary>
public static class HubScenes
{
    public static void Register()
    {
        Host.RegisterScene("ArkGlobal", ArkGlobal);
        Host.RegisterScene("ArkUI", ArkUI);
    }

    static T Add<T>(GameObject parent, string name) where T : Component => Blank.Child(parent, name).AddComponent<T>();

    /// <summary>Blank.Fill on every component under the roots, so components added by Fill get their fields too.</summary>
    static void FillAll(params GameObject[] roots)
    {
        for (int pass = 0; pass < 5; pass++)
            foreach (var root in roots)
                foreach (var c in root.GetComponentsInChildren<MonoBehaviour>(true)) Blank.Fill(c, c.gameObject, 4);
    }

    /// <summary>ArkMechanicusManager (with its AudioSource) and its four sectors, each with its camera.</summary>
    static void ArkGlobal()
    {
        var root = new GameObject("ArkMechanicus");
        root.AddComponent<AudioSource>();
        root.AddComponent<ArkMechanicusManager>();
        var mission = Add<ArkMechSectorMission>(root, "SectorMission");
        var cameras = Blank.Child(mission.gameObject, "CameraContainer");
        Blank.Child(cameras, "Camera").AddComponent<Camera>();
        Blank.Set(mission, "goCameraContainer", cameras);
        var hologram = Add<HUDArkMechMissionHologram>(mission.gameObject, "Hologram");
        var planet = Blank.Child(hologram.gameObject, "planet");
        planet.AddComponent<MeshRenderer>();
        Blank.Set(hologram, "planet", planet);
        Add<HUDArkMechMissionArvusLighter>(mission.gameObject, "ArvusLighter");
        var team = Add<ArkMechSectorTeam>(root, "SectorTeam");
        foreach (var sector in new Component[] { Add<ArkMechSectorShop>(root, "SectorShop"), team, Add<ArkMechSectorCustomization>(root, "SectorCustomization") })
            Blank.Child(sector.gameObject, "Camera").AddComponent<Camera>();
        for (int i = 0; i < 4; i++)
        {
            var slot = Add<ArkMechTeamSlot>(team.gameObject, "TeamSlot" + i);
            Add<HUDArkMechTeamSlotButton>(slot.gameObject, "SlotButton");
            team.teamSlots.Add(slot);
        }
        FillAll(root);
    }

    /// <summary>
    /// UIArkMechanicus with its sector windows (the mission window with its giver button, mission switcher and deployment
    /// window; the shop with its five tabs, their panels and its three popups; the team window with its colour window; the customization
    /// window with its rename, skill tree and skill info),
    /// its nav, blackstone counter and awakening gauge under the HUD (a pause button beside them), story manager, tutorial
    /// launcher, camera and techpriest bar; the tutorial story pop-up; UIArkMechanicusWindow with its window manager's windows. Each
    /// button a hub job presses is bound once to the handler it is named for.
    /// </summary>
    static void ArkUI()
    {
        var root = new GameObject("UIArkMechanicus");
        var ui = root.AddComponent<UIArkMechanicus>();
        var hud = new GameObject("HUD");
        Blank.Set(ui, "HUD", hud);

        var missionWindow = Add<UIArkMechWindowMission>(root, "WindowMission");
        var giverButton = new GameObject("GiverButton", typeof(RectTransform)).AddComponent<UIArkMechMissionGiverButton>();
        giverButton.transform.SetParent(missionWindow.transform, false);
        giverButton.missionGiver = AssetLibrary.Get<MissionLibrary>().missions.GetFirstMission().missionGiver;
        Blank.Set(missionWindow, "missionGiverButtons", new List<UIArkMechMissionGiverButton> { giverButton });
        // The giver's bubble, with the text of its intro message in it.
        var bubble = Blank.Child(missionWindow.gameObject, "CharacterMessage").AddComponent<RectTransform>();
        Blank.Set(missionWindow, "uiCharacterMessage", bubble);
        var giverText = Add<TMPro.TextMeshProUGUI>(bubble.gameObject, "CharacterText");
        giverText.gameObject.AddComponent<UIArkMechProgressiveTextMeshPro>();
        Blank.Set(missionWindow, "uiCharacterText", giverText);
        var deployment = missionWindow.deploymentWindow = Add<UIArkMechWindowDeployment>(missionWindow.gameObject, "Deployment");
        Add<UIArkMechDeployMissionPreview>(deployment.gameObject, "MissionPreview");
        // The info panel a hovered unit shows: a techpriest's info or a troop's, each on its own.
        var info = Add<UIPanel>(deployment.gameObject, "EntityInfoPanel");
        var entityInfo = Add<UIArkMechEntityInfo>(info.gameObject, "EntityInfo");
        TroopInfo(info.gameObject);
        Blank.Set(deployment, "entityInfoPanel", info);
        var deployButton = Add<Button>(deployment.gameObject, "DeployButton").gameObject.AddComponent<UIButtonGreen>();
        Blank.Set(deployment, "deployButton", deployButton);
        var army = Add<UIPrefabContainer>(deployment.gameObject, "Army"); // the bar of deployed units
        // Each unit with the text info that shows its name on hover.
        for (int i = 0; i < 8; i++) Add<HUDTextInfo>(Add<UIArkMechWindowDeployUnit>(army.gameObject, "Unit" + i).gameObject, "TextInfo");
        Blank.Set(deployment, "armyContainer", army);

        // The shop: its five tabs, each a button bound to the panel it opens; the weapon research tiles (a blueprint,
        // one that costs more than a new game's blackstone, the DLC's arc scourge), the support research tile, the
        // troops' tree entries (the ranger's two tiers) and the ship skills' buttons (the new game's and one to buy;
        // each shows its name or description on hover), the canticles' tree with the canticle (hovered, its card
        // previews it); the popups that buy a research, a troop's tier (with the troop's info) and a ship skill.
        var shop = Add<UIArkMechWindowShop>(root, "WindowShop");
        foreach (var (field, handler) in new (string, UnityEngine.Events.UnityAction)[] { ("tabWeapon", shop.OpenWeapon), ("tabSupport", shop.OpenSupport),
                 ("tabTroops", shop.OpenTroops), ("tabShip", shop.OpenShip), ("tabCanticles", shop.OpenCanticles) })
            Blank.Set(shop, field, Windows.Button(shop.gameObject, handler).gameObject.AddComponent<UIArkMechShopTab>());
        shop.weaponTech = Blank.Child(shop.gameObject, "WeaponTech");
        var research = Add<UIBlueprint>(shop.weaponTech, "Blueprint");
        var costly = Add<UIBlueprint>(shop.weaponTech, "CostlyBlueprint");
        shop.supportTech = Blank.Child(shop.gameObject, "SupportTech");
        var support = Add<UIBlueprint>(shop.supportTech, "Blueprint");
        shop.troopsTech = Blank.Child(shop.gameObject, "TroopsTech");
        var troops = new List<UIArkMechTechTreeTroop>();
        var shipSkills = new List<UIArkMechShopShipSkillButton>();
        shop.shipTech = Blank.Child(shop.gameObject, "ShipTech");
        for (int i = 0; i < 2; i++)
        {
            var troop = Add<UIStateButton>(shop.troopsTech, "Troop" + i).gameObject.AddComponent<UIArkMechTechTreeTroop>();
            troop.namePopup = Add<Text>(troop.gameObject, "NamePopup");
            troops.Add(troop);
            var shipSkill = Add<UIArkMechShopShipSkillButton>(shop.shipTech, "ShipSkill" + i);
            shipSkill.popupContainer = Blank.Child(shipSkill.gameObject, "Popup").transform;
            shipSkill.skillDescription = Add<Text>(shipSkill.popupContainer.gameObject, "Description");
            shipSkills.Add(shipSkill);
            foreach (var (button, shown) in new (Component, Component)[] { (troop, troop.namePopup), (shipSkill, shipSkill.popupContainer) })
            {
                var onHover = button.gameObject.AddComponent<UIStateButtonGameObjectActivationEffect>();
                onHover.target = new List<GameObject> { shown.gameObject };
                onHover.stateMap = new UIStateButtonGameObjectActivationEffect.Mapper { highlight = true };
            }
        }
        shop.canticles = Blank.Child(shop.gameObject, "Canticles");
        shop.canticlesTree = Add<UIArkMechShopCanticles>(shop.canticles, "CanticlesTree");
        var canticleItems = Blank.Child(shop.canticlesTree.gameObject, "Items");
        Blank.Set(shop.canticlesTree, "containerCanticleItemGo", canticleItems);
        var canticleItem = Add<Mechanicus.UI.UIArkMechShopCanticleItem>(canticleItems, "Canticle");
        shop.arcScourgeItem = Blank.Child(shop.gameObject, "ArcScourge");
        var arcScourge = Add<UIBlueprint>(shop.arcScourgeItem, "Blueprint");
        ShopPopup<UIArkMechShopBlueprintPopup>(shop.gameObject, p => p.OnClickBtnBuy, p => p.OnClickBtnCancel);
        var troopPopup = ShopPopup<UIArkMechShopTroopPopup>(shop.gameObject, p => p.OnClickBtnBuy, p => p.OnClickBtnCancel);
        troopPopup.info = TroopInfo(troopPopup.containerGameObject);
        ShopPopup<UIArkMechShopShipPopup>(shop.gameObject, p => p.OnClickBtnBuy, p => p.OnClickBtnCancel);
        var team = Add<UIArkMechWindowTeam>(root, "WindowTeam");
        // The team's colour window in the team window: its customize button shows the choices (the three factions'
        // presets and custom); custom opens the two palettes, a swatch each.
        var colour = Add<UIArkMechWindowTeamColorCustomize>(team.gameObject, "TeamColorCustomize");
        Windows.Button(colour.gameObject, colour.OnClickCustomize);
        foreach (var (field, handler) in new (string, UnityEngine.Events.UnityAction)[] { ("factionMars", colour.OnClickMars),
                 ("factionMetalica", colour.OnClickMetalica), ("factionRyza", colour.OnClickRyza), ("factionCustom", colour.OnClickCustom) })
            Blank.Set(colour, field, Windows.Button(colour.gameObject, handler).gameObject);
        foreach (var (field, swatch) in new[] { ("customPrimaryContainer", Color.green), ("customSecondaryContainer", Color.blue) })
        {
            var palette = Blank.Child(colour.gameObject, field);
            Blank.Set(colour, field, palette);
            var button = Blank.Child(palette, "Swatch").AddComponent<Button>();
            button.gameObject.AddComponent<Image>().color = swatch;
        }

        // The customization window's skill tree: one branch of one node, and the popup that learns a node's skill (its buy and cancel).
        var customization = Add<UIArkMechWindowCustomization>(root, "WindowCustomization");
        // The tree and its learn popup are panels that start closed and are hidden while closed.
        var tree = customization.skillTree = Hidden(Add<UIArkMechSkillTree>(customization.gameObject, "SkillTree"));
        var branch = Add<UIFixedItemContainer>(tree.gameObject, "Branch");
        branch.items = new List<UIPrefabItemContainer> { Add<UIPrefabItemContainer>(branch.gameObject, "Node") };
        tree.branches = new List<UIFixedItemContainer> { branch };
        // Its skills panel: each weapon slot with the button that shows the slot's skill.
        customization.skills = Add<UISkillsMeta>(customization.gameObject, "Skills");
        // Its skill info, which a hovered skill shows (the info panel a prefab).
        var skillInfo = Add<UISkillInfoContainer>(customization.skills.gameObject, "SkillInfo");
        var skillInfoPrefab = Host.Prefab("SkillInfo", typeof(RectTransform), typeof(UISkillInfoBase));
        Blank.Fill(skillInfoPrefab.GetComponent<UISkillInfoBase>(), skillInfoPrefab);
        Blank.Set(skillInfo, "prefabSkillInfo", skillInfoPrefab);
        foreach (var slot in typeof(UISkills).GetFields().Where(f => f.FieldType == typeof(UIWeapon)))
        {
            var weapon = Add<UIWeapon>(customization.skills.gameObject, slot.Name);
            var button = Add<UISkillButton>(weapon.gameObject, "Button");
            button.gameObject.AddComponent<UIBtnSkillWeapon>();
            // Its cost pips, hidden until a skill's cognition cost lights them.
            var pips = Add<RectTransform>(button.gameObject, "Cognition");
            for (int i = 0; i < 3; i++) Add<RectTransform>(pips.gameObject, "Pip" + i).gameObject.SetActive(false);
            Blank.Set(button, "cognitionContainer", pips);
            slot.SetValue(customization.skills, weapon);
        }
        // A node's button: a UI prefab whose look swaps with its state.
        var node = Host.Prefab("SkillNode", typeof(RectTransform), typeof(UISkillButton), typeof(UIStateButtonSpriteSwapEffect)).GetComponent<UISkillButton>();
        Blank.Fill(node, null);
        Blank.Fill(node.GetComponent<UIStateButtonSpriteSwapEffect>(), null);
        Blank.Set(tree, "skillNodePrefab", node);
        var learn = Hidden(Add<UIPanel>(tree.gameObject, "PopupPanel"));
        Blank.Set(tree, "skillTreePopupPanel", learn);
        var learnPopup = Add<UIArkMechSkillTreePopup>(learn.gameObject, "Popup");
        Blank.Set(tree, "skillTreePopup", learnPopup);
        Windows.Button(learnPopup.gameObject, learnPopup.OnClickBtnBuy);
        Windows.Button(learnPopup.gameObject, learnPopup.OnClickBtnCancel);
        // The window's buttons: the skill tree, the next and previous techpriests.
        Windows.Button(customization.gameObject, customization.OpenSkillTree);
        Windows.Button(customization.gameObject, customization.OnClickBtnNextTechpriest);
        Windows.Button(customization.gameObject, customization.OnClickBtnPrevTechpriest);

        // The nav sits under the HUD: UIArkMechanicus's Start hides its own direct children.
        var nav = Add<UIArkMechNav>(hud, "Nav");
        nav.btnMission = NavButton(nav.gameObject, UIArkMechNav.NAV_SECTOR.MISSION);
        nav.btnShop = NavButton(nav.gameObject, UIArkMechNav.NAV_SECTOR.SHOP);
        nav.btnTeam = NavButton(nav.gameObject, UIArkMechNav.NAV_SECTOR.TEAM);
        Blank.Set(ui, "refUiNav", nav);
        Blank.Set(ui, "navButtonDefault", nav.btnMission);

        // The story manager, tutorial launcher and camera, which UIArkMechanicus's Awake switches on, sit beside it.
        var overlay = new GameObject("UIArkMechOverlay");
        var storyManager = Add<UIArkMechStoryManager>(overlay, "StoryManager");
        Story(storyManager.gameObject, typeof(StoryManager));
        Blank.Set(ui, "refStoryManager", storyManager);
        Blank.Set(ui, "refTutoLauncher", Add<TutoLauncher>(overlay, "TutoLauncher"));
        var camera = Add<UIArkMechCamera>(overlay, "UICamera");
        camera.gameObject.AddComponent<UIPostFX>();
        Blank.Set(ui, "refUiCamera", camera);
        Blank.Set(ui, "refUiTechpriestMission", Add<UIArkMechTechpriestMission>(root, "TechpriestMission"));
        // The blackstone counter and the awakening gauge sit under the HUD too: each hides itself in its own first Start,
        // which must run before UIArkMechanicus's Initialize shows it, not after.
        Blank.Set(ui, "refUiResources", Add<UIArkMechResources>(hud, "Resources"));
        Blank.Set(ui, "awakeningGauge", Add<UIArkMechAwakeningGauge>(hud, "AwakeningGauge"));

        var tuto = new GameObject("UITutoStory");
        Story(tuto, typeof(UITutoStoryManager));

        var popupsRoot = new GameObject("UIArkMechanicusWindow");
        var popups = popupsRoot.AddComponent<UIArkMechanicusWindow>();
        Blank.Fill(popups, popupsRoot);
        var container = (Component)Blank.Get(popups.windowManager, "windowContainer");
        Windows.Add(container.gameObject, typeof(UIWindowMenuPause), typeof(UIWindowSaveGame), typeof(UIWindowLoadGame), typeof(UIWindowSettings), typeof(UIWindowWarning), typeof(UIWindowInfo));
        foreach (var w in new[] { typeof(UIArkMechRewardWindow), typeof(UIWindowSector), typeof(UIWindowCanticleUnlock) })
            Blank.Child(container.gameObject, w.Name).AddComponent(w).gameObject.AddComponent<CanvasGroup>();
        var pause = Blank.Child(hud, "PauseButton").AddComponent<Button>();
        pause.onClick.AddListener(popups.OpenMenuPause);

        FillAll(root, hud, overlay, tuto, popupsRoot);
        TutorialScenes.Popup(tuto.GetComponentInChildren<UITutoStoryManager>());
        // The deployment's techpriest info shows no level-up cost.
        Blank.Set(entityInfo, "costHandler", null);
        // The customization's techpriest info renames it: its edit button in the name's view, validate and cancel
        // in its edit.
        var customizationInfo = customization.GetComponentInChildren<UIArkMechEntityInfo>(true);
        var rename = customizationInfo.entityRename;
        rename.textName = customizationInfo.name; // the name it shows is the info's
        Windows.Button(((Transform)Blank.Get(rename, "trContainerView")).gameObject, rename.OnClickBtnEdit);
        Windows.Button(((Transform)Blank.Get(rename, "trContainerEdit")).gameObject, rename.OnClickBtnEditValidate);
        Windows.Button(((Transform)Blank.Get(rename, "trContainerEdit")).gameObject, rename.OnClickBtnEditCancel);
        // The window manager's windows' buttons: the mission reward's validate, the canticle's and the sector's.
        var reward = popupsRoot.GetComponentInChildren<UIArkMechRewardWindow>(true);
        Windows.Button(reward.gameObject, reward.Validate);
        // A mission's reward entry, which the reward window and the mission detail list.
        var rewardPrefab = RewardPrefab();
        Blank.Set(reward, "rewardPrefab", rewardPrefab);
        Blank.Set(missionWindow.missionWindow, "prefabReward", rewardPrefab);
        var canticleUnlock = popupsRoot.GetComponentInChildren<UIWindowCanticleUnlock>(true);
        Windows.Button(canticleUnlock.gameObject, canticleUnlock.BtnValidate);
        var sectorUnlock = popupsRoot.GetComponentInChildren<UIWindowSector>(true);
        Windows.Button(sectorUnlock.gameObject, sectorUnlock.BtnValidate);
        // The scene's button events (a giver's portrait shows its missions by the game's own binding): the mission
        // detail's button opens the deployment (its missionSelectButton is the switcher's entry template, which
        // selects a mission), the deployment's button deploys.
        Windows.Button(missionWindow.missionWindow.gameObject, missionWindow.OpenDeploymentWindow);
        // The switcher's entry template shows its mission's name.
        Add<TMPro.TextMeshProUGUI>(((Component)Blank.Get(missionWindow.missionWindow, "missionSelectButton")).gameObject, "Label");
        deployButton.Button.onClick.AddListener(deployment.Deploy);
        // A blueprint tile shows the blueprint its window hands it, none before; the shop's tiles show theirs.
        foreach (var tile in popupsRoot.GetComponentsInChildren<UIBlueprint>(true).Concat(root.GetComponentsInChildren<UIBlueprint>(true))
                     .Concat(((Component)Blank.Get(reward, "rewardPrefab")).GetComponentsInChildren<UIBlueprint>(true))) tile.Blueprint = null;
        foreach (var gauge in root.GetComponentsInChildren<UIArkMechTechpriestCustomizationGauge>(true)) gauge.prefabPlot = Plot();
        // A point of the cognition gauge is an image.
        customization.skills.cognitionGauge.prCognitionItem = Host.Prefab("CognitionItem", typeof(Image)).AddComponent<UICognitionItem>();
        var library = AssetLibrary.Get<MechanicusLibrary>();
        research.Blueprint = library.weaponBlueprints[0];
        costly.Blueprint = library.weaponBlueprints[1];
        support.Blueprint = library.backpackBlueprints[0];
        arcScourge.Blueprint = library.arcScourgeBlueprint;
        for (int i = 0; i < 2; i++) troops[i].troopBlueprint = library.allTroopBlueprints[i];
        shipSkills[0].shipSkill = library.newGameShipSkill[0];
        shipSkills[1].shipSkill = library.randomShipSkills[0];
        Blank.Set(canticleItem, "canticle", library.canticleConfig.GetAllCanticles()[0]);
    }

    /// <summary>
    /// A mission reward's entry (a UI prefab): in the container that it shows, each kind's own, hidden until its reward
    /// shows it (the blueprint's tile in its own); the hover text beside them.
    /// </summary>
    static UIReward RewardPrefab()
    {
        var prefab = Host.Prefab("Reward", typeof(RectTransform));
        var reward = prefab.AddComponent<UIReward>();
        Blank.Fill(reward, prefab);
        var container = (RectTransform)Blank.Get(reward, "container");
        foreach (var field in typeof(UIReward).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => f.Name.EndsWith("Container")))
        {
            var kind = (GameObject)field.GetValue(reward);
            kind.transform.SetParent(container, false);
            kind.SetActive(false);
        }
        // Its particles fly to no receiver until a reward gives them one.
        ((Mechanicus.Dungeon.UI.ParticleAttractor)Blank.Get(reward, "particleAttractor")).target = null;
        var tile = (UIBlueprint)Blank.Get(reward, "rwdBlueprint");
        tile.transform.SetParent(((GameObject)Blank.Get(reward, "rwdBlueprintContainer")).transform, false);
        return reward;
    }

    /// <summary>The panel closed, its own object shown or hidden with its state by the panel's effect.</summary>
    static T Hidden<T>(T panel) where T : UIPanel
    {
        panel.state = UIPanel.STATE.CLOSE;
        panel.gameObject.AddComponent<UIPanelActiveEffect>().target = panel.gameObject;
        return panel;
    }

    /// <summary>
    /// A shop popup as the scene holds it, hidden until a click shows it: its container (hidden) with its buy (the
    /// game's green button) and its cancel, each bound to its handler.
    /// </summary>
    static T ShopPopup<T>(GameObject shop, Func<T, UnityEngine.Events.UnityAction> buy, Func<T, UnityEngine.Events.UnityAction> cancel) where T : MonoBehaviour
    {
        var popup = Add<T>(shop, typeof(T).Name);
        var container = Blank.Child(popup.gameObject, "Container");
        Blank.Set(popup, "containerGameObject", container);
        var button = Add<Button>(container, "Buy").gameObject.AddComponent<UIButtonGreen>();
        button.Button.onClick.AddListener(buy(popup));
        Blank.Set(popup, "buttonBuy", button);
        Windows.Button(container, cancel(popup));
        container.SetActive(false);
        return popup;
    }

    /// <summary>A troop's info under the parent: its name and life (its life bar a UI prefab).</summary>
    static UIArkMechTroopInfo TroopInfo(GameObject parent)
    {
        var info = Add<UIArkMechTroopInfo>(parent, "TroopInfo");
        Add<UIArkMechDeployPreviewEntityInfo>(info.gameObject, "PreviewEntityInfo").prefabEntityLife = AssetLibrary.Get<UILibrary>().prefabHudEntityLife;
        return info;
    }

    static UIArkMechNavButton NavButton(GameObject nav, UIArkMechNav.NAV_SECTOR sector)
    {
        var go = Blank.Child(nav, sector.ToString());
        Blank.Child(go, "Rollover").AddComponent<Image>();
        Blank.Child(go, "Label").AddComponent<TMPro.TextMeshProUGUI>().text = sector.ToString();
        var button = go.AddComponent<UIArkMechNavButton>();
        button.navSector = sector;
        return button;
    }

    /// <summary>
    /// A skill with the default rules, named by its name (a term that comes back as itself), which the skill tooltip and the
    /// hub's skill info show; the battle's skills are these too (BattleScenes.Skill).
    /// </summary>
    internal static Skill Skill(string name) => Host.Asset<Skill>(name, skill =>
    {
        Blank.Fill(skill, null);
        ((SkillBehaviourDescription)Blank.Get(skill, "description")).skillName = name;
        ((SkillBehaviourInfo)Blank.Get(skill, "info")).info = new SkillInfoDefault();
        // Its info shows in the default panel.
        ((SkillBehaviourInfoDisplay)Blank.Get(skill, "infoDisplay")).customSkillInfo = null;
    });

    internal static Mission Mission(string name, Character giver, Mechanicus.Dungeon.Data.Level.Room.TILESET tileset) => Host.Asset<Mission>(name, m =>
    {
        Blank.Fill(m, null);
        m.missionName = name;
        m.missionGiver = giver;
        // Its texts, plain: the detail's description, the intro message the giver's bubble says, and the intro dialogue
        // played at Deploy, that message spoken by the giver.
        m.missionDescription = name + " description";
        m.introMessage = name + " intro";
        m.introDialog.Add(new StoryManager.StoryMessage { character = giver, text = m.introMessage });
        m.tileset = tileset;
        m.missionSuccess = "Success";
        m.missionFail = "Fail";
        m.minNbRooms = 4;
        m.overrideSeed = true;
        m.seed = 7;
        // Its fights deploy the dungeon library's default spawn configuration.
        Blank.Set(m, "randomSpawnConfig", null);
    });

    /// <summary>
    /// The first mission's rewards, on its objective (whose events are the dungeon's): blackstone (half of the config's
    /// range by its quality, half by the necron countdown), the research item's blueprint, a second techpriest (the
    /// ship skill that adds it to the team) and a troop. Made once the other data is whole: the techpriest is a copy of
    /// the new game's, with its battle settings and weapons (DungeonScenes.Data, BattleScenes.Data), its pistol's shot costing
    /// a cognition point.
    /// </summary>
    public static void Rewards(GameObject config)
    {
        var mechanicus = config.GetComponentInChildren<MechanicusLibrary>(true);
        var rewards = ((List<Mission>)Blank.Get(config.GetComponentInChildren<MissionLibrary>(true).missions, "missions"))[0].primaryObjective.rewards;
        rewards.Add(new MissionRewardData { quality = 0.5f });
        // The research item, which a mission may give before the shop sells it.
        rewards.Add(new MissionRewardBlueprint(mechanicus.weaponBlueprints[0]));
        // A techpriest like the new game's, of its own name.
        var techpriest = UnityEngine.Object.Instantiate(mechanicus.newGameTechpriests[0]);
        techpriest.name = "Techpriest2";
        techpriest.firstname = "Ilse";
        techpriest.lastname = "Kappa";
        // Its pistol a copy of the new game's, whose shot costs a cognition point.
        var equipments = (Dictionary<SLOT, Equipment>)Blank.Get(techpriest, "slotEquipments");
        var pistol = equipments[SLOT.WEAPON_LEFT] = UnityEngine.Object.Instantiate(equipments[SLOT.WEAPON_LEFT]);
        var shots = (List<Skill>)Blank.Get(Blank.Get(pistol, "skills"), "skills");
        shots[0] = UnityEngine.Object.Instantiate(shots[0]);
        Blank.Set(Blank.Get(shots[0], "tacticalPointCost"), "tacticalPointCostMax", 1);
        mechanicus.techpriestShipSkills.Add(Host.Asset<ShipSkillAddTechpriest>("AddTechpriest2", s => s.techpriest = techpriest));
        rewards.Add(new MissionRewardTechpriest { techpriestDataBase = techpriest });
        // The new game's troop kind, its second tier (the shop's, HubScenes.Troops), whose troop is its own: a copy of the
        // first tier's, made once the battle's data has given that one its unit and rifle, with one more point of life.
        var tier2 = mechanicus.allTroopBlueprints[1];
        tier2.troop = UnityEngine.Object.Instantiate(tier2.requireTroop.troop);
        tier2.troop.name = "SkitariiRanger2";
        tier2.troop.life = new Mechanicus.Data.Entities.EntityLife(4, 0, 0);
        rewards.Add(new MissionRewardTroop(tier2));
    }

    static GameObject Plot()
    {
        var plot = Host.Prefab("Plot");
        Blank.Child(plot, "Dot").AddComponent<Image>();
        return plot;
    }

    /// <summary>A story manager of that type with its message (a progressive text) and its continue button, which validates.</summary>
    static StoryManager Story(GameObject owner, Type type)
    {
        var go = Blank.Child(owner, type.Name);
        var story = (StoryManager)go.AddComponent(type);
        var message = Add<UIStoryMessage>(go, "UIStoryMessage");
        message.text = Add<UIArkMechProgressiveTextMeshPro>(message.gameObject, "Text");
        Blank.Set(story, "uiStoryMessage", message);
        var button = Add<Button>(go, "btnContinue");
        button.onClick.AddListener(story.Validate);
        Blank.Set(story, "btnContinue", button);
        Blank.Set(story, "config", Scenes.SentenceConfig());
        return story;
    }

    /// <summary>
    /// The plainest hub data, in the libraries the Config scene holds: one named character's missions (each with its
    /// description and the intro message its giver says; the first, in EKROPIS, a second offered beside it, the one the
    /// first leads to, the story's last; one sector config per tileset); a canticle to unlock; the XP table; the
    /// new-game techpriest's skills, its skill tree and model; research to buy (two weapons, one costing more than a new
    /// game's blackstone, and a support item); one message in each hub tutorial dialogue. Beside them the Config scene's TimeManager.
    /// </summary>
    public static void Data(GameObject config)
    {
        var missions = config.GetComponentInChildren<MissionLibrary>(true);
        var mechanicus = config.GetComponentInChildren<MechanicusLibrary>(true);
        var story = config.GetComponentInChildren<StoryLibrary>(true);

        // The giver, named: the name its dialogues and its missions' detail show.
        var giver = Host.Asset<Character>("Giver", c => { Blank.Fill(c, null); c.name = "Giver"; });
        // The first mission; the one it leads to, in a sector of its own, which unlocks once the first is done; the
        // story's last one (Lord Szaregon's), which the necron countdown that the two leave makes available (each
        // mission back to the ship raises it by its awakening level, at least 3). All in a seeded dungeon of 4 rooms.
        // Its ending is Scaevola's once the second is won, else Videx's once the first is.
        var mission = Mission("Mission", giver, Mechanicus.Dungeon.Data.Level.Room.TILESET.EKROPIS);
        var next = Mission("Mission2", giver, Mechanicus.Dungeon.Data.Level.Room.TILESET.UBJAO);
        next.requiredMissions.Add(mission);
        var last = story.lordSzaregonMission = Mission("LordSzaregon", giver, mission.tileset);
        last.necronAwakeningRequirement = 6;
        story.scaevolaMissions = new List<Mission> { next };
        story.videxMissions = new List<Mission> { mission };
        // A second mission offered from the start beside the first (in its sector), so the giver's switcher shows both.
        var other = Mission("Mission3", giver, mission.tileset);
        foreach (var m in new[] { mission, next, last, other }) ((IList)Blank.Get(missions.missions, "missions")).Add(m);
        // One sector config per tileset.
        mechanicus.ekropisSector.sector = mission.tileset;
        ((IList)Blank.Get(mechanicus, "sectorConfigs")).Add(mechanicus.ekropisSector);
        ((IList)Blank.Get(mechanicus, "sectorConfigs")).Add(Host.Asset<SectorConfig>("UbjaoSector", c => { Blank.Fill(c, null); c.sector = next.tileset; }));
        // A canticle that a mission won without a canticle unlocks.
        ((IList)Blank.Get(mechanicus.canticleConfig, "canticles")).Add(Host.Asset<Canticle>("Canticle", c => { Blank.Fill(c, null); c.unlockObjective = new CanticleUnlockObjectiveCompleteMissionWithoutCanticle(); }));
        ((IList)Blank.Get(mechanicus.techpriestXpConfig, "values")).Add(100);
        // The new-game techpriest knows two skills (one alone counts as naked, who may not deploy); the skill tree has
        // one branch whose one node teaches a third.
        // It stands two of the warrior's shots (3 health) and moves up to 12 tiles a turn.
        Blank.Set(mechanicus.newGameTechpriests[0].life, "hpMax", 3);
        mechanicus.newGameTechpriests[0].firstname = "Vask";
        mechanicus.newGameTechpriests[0].lastname = "Theta";
        mechanicus.newGameTechpriests[0].movementRangeMax = 12;
        for (int i = 0; i < 2; i++) ((IList)Blank.Get(mechanicus.newGameTechpriests[0], "skills")).Add(Skill("Skill" + i));
        mechanicus.skillTreeConfig.branches.Add(new SkillTreeBranch { nodes = { new SkillTreeNodeSkill() } });
        Blank.Set(mechanicus.skillTreeConfig.branches[0].nodes[0], "skill", Skill("TreeSkill"));

        // One research item to buy, and the DLC's blueprint: their equipment with its behaviours (the icon a shop tile
        // shows, the plug cost its infos show), which the library's blank fill does not reach.
        var blueprint = Host.Asset<Blueprint>("Research", b => { Blank.Fill(b, null); b.cost = 50; b.requireBlueprint = null; });
        mechanicus.weaponBlueprints.Add(blueprint);
        // The shop's other research: a second weapon, which costs more than a new game's blackstone (300; its quality
        // the highest, so a random weapon reward takes the first before it), and a support item (a backpack's).
        var costly = Host.Asset<Blueprint>("CostlyResearch", b => { Blank.Fill(b, null); b.cost = 400; b.quality = 1; b.requireBlueprint = null; });
        mechanicus.weaponBlueprints.Add(costly);
        var support = Host.Asset<Blueprint>("SupportResearch", b => { Blank.Fill(b, null); b.cost = 50; b.requireBlueprint = null; });
        mechanicus.backpackBlueprints.Add(support);
        foreach (var b in new[] { blueprint, costly, support, mechanicus.arcScourgeBlueprint })
        {
            Blank.Set(b.GetEquipment(), "modelCustomize", new EquipmentBehaviourModelCustomizeTechpriest());
            Blank.Fill(b.GetEquipment(), null);
        }
        // The research items go in the slots where the shop's model previews them: a weapon in the right hand, the
        // support item on the first backpack.
        foreach (var (b, slot) in new[] { (blueprint, SLOT.WEAPON_RIGHT), (costly, SLOT.WEAPON_RIGHT), (support, SLOT.BACKPACK_1) })
            ((List<SLOT>)Blank.Get(b.GetEquipment().Get<EquipmentBehaviourModelCustomizeTechpriest>(), "availableSlots")).Add(slot);

        // The plot an energy gauge draws one of per point: a dot with its image; a skill's button.
        var ui = config.GetComponentInChildren<UILibrary>(true);
        // The equipment infos a hovered tile shows: a UI prefab, with its RectTransform.
        ui.prEquipmentInfos = Host.Prefab("prEquipmentInfos", typeof(RectTransform)).AddComponent<UIEquipmentInfos>();
        Blank.Fill(ui.prEquipmentInfos, ui.prEquipmentInfos.gameObject);
        ui.prEquipmentInfos.customizationGauge.prefabPlot = Plot();
        ui.prBtnSkill = Host.Prefab("BtnSkill", typeof(UISkillButton), typeof(UIBtnSkillWeapon));
        foreach (var c in ui.prBtnSkill.GetComponents<MonoBehaviour>()) Blank.Fill(c, ui.prBtnSkill);

        // A deployed unit's life bar: a UI prefab, with its RectTransform.
        var life = Host.Prefab("prefabHudEntityLife", typeof(RectTransform)).AddComponent<HUDEntityLife>();
        Blank.Fill(life, null);
        ui.prefabHudEntityLife = life;

        // The techpriest model: a prefab with an Animator, each slot and backpack under its own SLOT.
        var model = Host.Prefab("TechpriestModel", typeof(Animator)).AddComponent<CustomizationTechpriestModel>();
        Blank.Fill(model, null);
        foreach (var (field, slot) in new[] { ("head", SLOT.HEAD), ("arm", SLOT.ARMS), ("torso", SLOT.TORSO), ("leg", SLOT.LEGS), ("tentacleLeft", SLOT.TENTACLE_LEFT),
                                             ("tentacleRight", SLOT.TENTACLE_RIGHT), ("weaponLeft", SLOT.WEAPON_LEFT), ("weaponRight", SLOT.WEAPON_RIGHT), ("hands", SLOT.HANDS) })
        {
            var modelSlot = (CustomizationTechpriestModelSlot)Blank.Get(model, field);
            modelSlot.slot = slot;
            // It holds the one item its equipment shows in (the default), with no props to draw: a weapon shows in the
            // right hand's, and the shop's preview resets every slot to its own.
            var item = new CustomizationTechpriestModelSlotItem();
            Blank.Fill(item, null);
            ((IList)Blank.Get(modelSlot, "items")).Add(item);
        }
        var backpack = Blank.Get(model, "backpack");
        foreach (var (field, slot) in new[] { ("backpack1", SLOT.BACKPACK_1), ("backpack2", SLOT.BACKPACK_2), ("backpack3", SLOT.BACKPACK_3) })
            ((CustomizationTechpriestModelBackpackItem)Blank.Get(backpack, field)).backpackNumber = slot;
        // The first backpack holds its slot's equipment (where a support item shows), on a point of the model (as the
        // editor caches it).
        var backpackSlot = new CustomizationTechpriestModelBackpackItemSlot { slot = SLOT.BACKPACK_1 };
        Blank.Set(backpackSlot, "containerSlot", Blank.Child(model.gameObject, "Backpack1"));
        ((IList)Blank.Get(Blank.Get(backpack, "backpack1"), "slots")).Add(backpackSlot);
        ((IDictionary)Blank.Get(mechanicus.customizationTechpriest, "templates"))[CustomizationTechpriest.MODEL.NORMAL] = model;

        foreach (var dialog in new[] { story.arkMech01Intro, story.arkMech02Intro })
            dialog.messages.Add(new StoryManager.StoryMessage { character = giver, name = giver.name, text = dialog.name });

        // The delays the game's queues wait on (TimeManager.Delay), run by the one TimeManager the Config scene keeps.
        Blank.Child(config, "TimeManager").AddComponent<ZenveVik.TimeManager.TimeManager>();
        Troops(config);
    }

    /// <summary>
    /// A new game's troop and ship skill: the skitarii ranger's blueprint (its troop the library's default ranger) and a
    /// ship skill that adds 2 deployment points. A mission offers 6 points: the techpriest takes 2 and a ranger 6, so a
    /// ranger beside it fits only in the points the ship skill adds, and a second never. A ranger costs 250 blackstone.
    /// Beside them, what the shop offers: the ranger's second tier (which needs the first; the first mission gives it
    /// too, and Rewards gives it its troop) and a ship skill a new game doesn't own, which takes 20% off a troop's blackstone cost (250 to 200).
    /// </summary>
    static void Troops(GameObject config)
    {
        var mechanicus = config.GetComponentInChildren<MechanicusLibrary>(true);
        var ranger = mechanicus.skitariiRangerDefaultData;
        ranger.name = ranger.unitName = "SkitariiRanger";
        ranger.deploymentCost = 6;
        // Its blackstone cost, paid at Deploy: within a new game's 300, beyond what is left after buying the two 50 research items.
        Blank.Set(ranger, "missionDeploymentCost", 250);
        ranger.life = new Mechanicus.Data.Entities.EntityLife(3, 0, 0);
        ranger.movementRangeMax = 12;
        mechanicus.newGameTechpriests[0].deploymentCost = 2;
        var blueprint = Host.Asset<TroopBlueprint>("SkitariiRanger", b => { b.type = Mechanicus.Data.Entities.EntityDataBase.TYPE.SKITARII_RANGER; b.tier = 1; b.troop = ranger; });
        mechanicus.newGameTroopBlueprint.Add(blueprint);
        mechanicus.allTroopBlueprints.Add(blueprint);
        mechanicus.allTroopBlueprints.Add(Host.Asset<TroopBlueprint>("SkitariiRanger2", b =>
            { b.type = blueprint.type; b.tier = 2; b.requireTroop = blueprint; }));
        mechanicus.randomShipSkills.Add(Host.Asset<ShipSkillReduceTroopDeploymentCost>("ReduceTroopDeploymentCost", s => s.costReduction = 20));
        mechanicus.newGameShipSkill.Add(Host.Asset<ShipSkillAddDeploymentPoints>("AddDeploymentPoints", s => s.pointAdded = 2));
    }
}
