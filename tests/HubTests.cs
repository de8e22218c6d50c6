using System.Linq;
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

public class HubTests
{
    public HubTests() => Game.Reset();

    /// <summary>
    /// From the start to the hub through Continue, with the save that New game made, written by the game (the tutorial
    /// skipped, as the dungeon's skip does, unless asked; what was played before it was written, if given).
    /// </summary>
    internal static void ToHub(bool tutorial = false, System.Action played = null)
    {
        Game.ToMainMenu();
        Game.Click("NewGame");
        if (!tutorial) SaveManager.Get().dataArk.SkipTutorial();
        played?.Invoke();
        SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL);
        SaveManager.Unload();
        Game.Reset(keepSaves: true);
        Game.ToMainMenu();
        Game.Click("Continue");
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkUI").isLoaded));
        Game.Steps(120);
    }

    static void Click(Component c) => Game.Click(c);

    /// <summary>The shown button of that name under the object (the scene names a button for its handler).</summary>
    static UnityEngine.UI.Button Button(Component owner, string name) => owner.GetComponentsInChildren<UnityEngine.UI.Button>().Single(b => b.name == name);

    [Fact]
    public void Nav_buttons_move_between_the_mission_shop_and_team_sectors()
    {
        ToHub();
        var nav = (UIArkMechNav)Blank.Get(UIArkMechanicus.instance, "refUiNav");
        Assert.IsType<UIArkMechWindowMission>(UIArkMechanicus.currentWindow);
        // The giver's bubble says its message, then goes.
        var bubble = ((TMPro.TextMeshProUGUI)Blank.Get(UIArkMechanicus.GetWindow<UIArkMechWindowMission>(), "uiCharacterText")).gameObject;
        Assert.True(Game.StepUntil(() => bubble.activeInHierarchy));
        Assert.True(Game.StepUntil(() => !bubble.activeInHierarchy));
        foreach (var (button, window, sector) in new (UIArkMechNavButton, System.Type, IArkMechSector)[] {
            (nav.btnShop, typeof(UIArkMechWindowShop), ArkMechanicusManager.GetSector<ArkMechSectorShop>()),
            (nav.btnTeam, typeof(UIArkMechWindowTeam), ArkMechanicusManager.GetSector<ArkMechSectorTeam>()),
            (nav.btnMission, typeof(UIArkMechWindowMission), ArkMechanicusManager.GetSector<ArkMechSectorMission>()) })
        {
            Click(button);
            Game.Steps(60);
            Assert.IsType(window, UIArkMechanicus.currentWindow);
            Assert.True(UIArkMechanicus.currentWindow.GetGameObject().activeInHierarchy);
            Assert.Equal(new[] { sector }, ArkMechanicusManager.GetSector<ArkMechSectorMission>().transform.parent.GetComponentsInChildren<IArkMechSector>().Where(s => s.GetGameObject().activeSelf));
        }
        // Back in the mission sector, the giver speaks again.
        Assert.True(Game.StepUntil(() => bubble.activeInHierarchy), "the giver's bubble did not come back");
        Game.NothingThrown();
    }

    /// <summary>
    /// In the hub: the giver's missions shown (its detail opens on the first, or on the one of that name chosen in its
    /// switcher), the deployment opened, the first techpriest hovered (its info shows), what else is deployed first, if
    /// given, and the techpriest deployed; the launch.
    /// </summary>
    internal static void Launch(string mission = null, System.Action deploy = null)
    {
        var window = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
        Click(window.GetComponentInChildren<UIArkMechMissionGiverButton>());
        Game.Steps(30);
        Assert.Equal(UIPanel.STATE.OPEN, window.missionWindow.state);
        // The detail lists the mission's enemy, the warrior, whose name shows on hover.
        var enemy = window.missionWindow.GetComponentsInChildren<UIArkMechMissionDetailNecronItem>().Single();
        Assert.Equal(Mechanicus.Data.Entities.EntityDataBase.TYPE.NECRON_WARRIOR, enemy.type);
        Game.Hover(enemy);
        Assert.Equal("NecronWarrior", ((TMPro.TextMeshProUGUI)Blank.Get(enemy.GetComponentInChildren<Mechanicus.Dungeon.HUD.HUDTextInfo>(), "line1")).text);
        if (mission != null)
        {
            var switcher = (UIPrefabContainer)Blank.Get(window.missionWindow, "missionListContainer");
            Click(switcher.GetComponentsInChildren<UIStateButton>().Single(b => b.GetComponentInChildren<TMPro.TextMeshProUGUI>().text == mission));
            Game.Steps(30);
            Assert.Equal(mission, window.missionWindow.currentMissionData.mission.name);
        }
        Click(window.missionWindow.transform.Find("OpenDeploymentWindow"));
        Game.Steps(30);
        var techpriest = window.deploymentWindow.GetComponentsInChildren<UIArkMechDeployTechpriest>().First(t => t.Data != null);
        Game.Hover(techpriest);
        var info = window.deploymentWindow.GetComponentInChildren<UIArkMechEntityInfo>();
        Assert.Equal(techpriest.Data.GetName(), info.name.text);
        deploy?.Invoke();
        Click(techpriest);
        // Deployed, it heads the army bar, whose unit shows its name on hover.
        var unit = window.deploymentWindow.GetComponentInChildren<UIArkMechWindowDeployUnit>();
        Game.Hover(unit);
        Assert.Equal(techpriest.Data.GetName(), ((TMPro.TextMeshProUGUI)Blank.Get(unit.GetComponentInChildren<Mechanicus.Dungeon.HUD.HUDTextInfo>(), "line1")).text);
        var chosen = window.missionWindow.currentMissionData.mission;
        Click((Component)Blank.Get(window.deploymentWindow, "deployButton"));
        // The mission's intro dialogue: its intro message, spoken by its giver.
        var story = UIArkMechanicus.storyManager.GetComponentInChildren<StoryManager>();
        Assert.Equal(chosen.introMessage, ReadAndContinue(story));
        Assert.Equal(chosen.missionGiver.name.ToUpper(), ((UIStoryMessage)Blank.Get(story, "uiStoryMessage")).nameComponent.text);
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("Exploration").isLoaded));
    }

    [Fact]
    public void The_second_mission_chosen_in_the_givers_switcher_deploys_the_techpriest_and_launches_the_dungeon()
    {
        ToHub();
        // The giver's bubble says its first mission's intro message.
        var bubble = (TMPro.TextMeshProUGUI)Blank.Get(UIArkMechanicus.GetWindow<UIArkMechWindowMission>(), "uiCharacterText");
        Assert.True(Game.StepUntil(() => bubble.gameObject.activeInHierarchy && bubble.text == "Mission intro"));
        Launch("Mission3");
        var deployment = SaveManager.Get().dataArk.currentDeployment;
        Assert.Equal("Mission3", deployment.Mission.name);
        Assert.Equal(SaveManager.Get().dataArk.team.techpriestsData[0], deployment.Troops.Single());
        Game.NothingThrown();
    }

    /// <summary>From the start to the hub, then the nav's shop button: the shop's window.</summary>
    static UIArkMechWindowShop ToShop()
    {
        ToHub();
        Click(((UIArkMechNav)Blank.Get(UIArkMechanicus.instance, "refUiNav")).btnShop);
        Game.Steps(60);
        return UIArkMechanicus.GetWindow<UIArkMechWindowShop>();
    }

    /// <summary>The HUD's blackstone counter, the text its cost handler writes, shown.</summary>
    internal static TMPro.TextMeshProUGUI Blackstone()
    {
        var counter = (TMPro.TextMeshProUGUI)Blank.Get(((UIArkMechResources)Blank.Get(UIArkMechanicus.instance, "refUiResources")).costHandler, "txtCost");
        Assert.True(counter.gameObject.activeInHierarchy);
        return counter;
    }

    [Fact]
    public void Buying_a_research_item_spends_the_resource_and_unlocks_it_and_the_DLC_item_stays_locked()
    {
        var shop = ToShop();
        var tile = shop.weaponTech.GetComponentInChildren<UIBlueprint>();
        var owned = Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned;
        Assert.False(tile.Blueprint.IsUnlocked());
        Game.Hover(tile);
        Click(tile);
        Game.Steps(10);
        var popup = shop.GetComponentInChildren<UIArkMechShopBlueprintPopup>();
        Click(popup.buttonBuy);
        Game.Steps(10);
        Assert.True(tile.Blueprint.IsUnlocked());
        Assert.Equal(owned - tile.Blueprint.cost, Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned);
        var counter = Blackstone();
        Assert.True(Game.StepUntil(() => counter.text == (owned - tile.Blueprint.cost).ToString()));
        // The bought item's tile shows its infos while hovered (the shop's model previews it), and hides them after.
        Game.Hover(tile);
        var infos = tile.GetComponentInChildren<Mechanicus.ArkMechanicus.UIEquipmentInfos>();
        Assert.True(infos.gameObject.activeInHierarchy);
        Unhover(tile);
        Assert.False(infos.gameObject.activeInHierarchy);
        Assert.False(shop.arcScourgeItem.activeSelf);
        Assert.False(shop.arcScourgeItem.GetComponentInChildren<UIBlueprint>(true).Blueprint.IsUnlocked());

        // The support item bought too (300 less 50 and 50 leaves 200): in the deployment the ranger, which costs 250
        // blackstone, is refused.
        Game.Steps(60);
        Click(Button(shop, "OpenSupport"));
        Game.Steps(10);
        Click(shop.supportTech.GetComponentInChildren<UIBlueprint>());
        Click(popup.buttonBuy);
        Game.Steps(70);
        Assert.Equal(200, Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned);
        var nav = (UIArkMechNav)Blank.Get(UIArkMechanicus.instance, "refUiNav");
        UIArkMechDeployTroopSlot Ranger()
        {
            Click(nav.btnMission);
            Game.Steps(60);
            var window = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
            Click(window.GetComponentInChildren<UIArkMechMissionGiverButton>());
            Game.Steps(30);
            Click(window.missionWindow.transform.Find("OpenDeploymentWindow"));
            Game.Steps(60);
            return window.deploymentWindow.GetComponentsInChildren<UIArkMechDeployTroopSlot>().Single(s => s.EntityData != null);
        }
        var ranger = Ranger();
        Assert.Equal("250", Cost(ranger.costHandler));
        Click(ranger);
        Assert.Equal(0, ranger.GetMissionCost());
        // The ship skill that a new game doesn't own, bought in the shop (its popup shows its description), takes 20%
        // off: the ranger costs 200, all that is left, and is deployed.
        Click(nav.btnShop);
        Game.Steps(60);
        Click(Button(shop, "OpenShip"));
        Game.Steps(10);
        var skill = shop.shipTech.GetComponentsInChildren<UIArkMechShopShipSkillButton>()[1];
        Assert.False(skill.shipSkill.IsUnlocked());
        Click(skill);
        var shipPopup = shop.GetComponentInChildren<UIArkMechShopShipPopup>();
        Assert.Equal(skill.shipSkill.GetDescription(), shipPopup.description.text);
        Click(shipPopup.buttonBuy);
        Game.Steps(30);
        Assert.True(skill.shipSkill.IsUnlocked());
        Assert.Equal(UIStateButton.STATE.NORMAL, skill.state);
        ranger = Ranger();
        Assert.Equal("200", Cost(ranger.costHandler));
        Click(ranger);
        Assert.Equal(200, ranger.GetMissionCost());
        Game.NothingThrown();
    }

    /// <summary>The blackstone a cost counter shows.</summary>
    internal static string Cost(UIArkMechCostHandler counter) => ((TMPro.TextMeshProUGUI)Blank.Get(counter, "txtCost")).text;

    /// <summary>The pointer leaves the object, as a mouse moving off it does.</summary>
    static void Unhover(Component c)
    {
        foreach (var h in c.GetComponents<UnityEngine.EventSystems.IPointerExitHandler>()) h.OnPointerExit(new UnityEngine.EventSystems.PointerEventData(null));
    }

    [Fact]
    public void Each_shop_tab_shows_its_panel_whose_entries_show_their_info_on_hover()
    {
        var shop = ToShop();
        // Opened, the shop shows none of its popups.
        bool Shown<T>() where T : Component => ((GameObject)Blank.Get(shop.GetComponentInChildren<T>(), "containerGameObject")).activeSelf;
        Assert.False(Shown<UIArkMechShopBlueprintPopup>() || Shown<UIArkMechShopTroopPopup>() || Shown<UIArkMechShopShipPopup>());
        // Each tab shows its panel alone and is the one focused; the weapon's last, as the window opened.
        var panels = new[] { shop.weaponTech, shop.supportTech, shop.troopsTech, shop.shipTech, shop.canticles };
        foreach (var (handler, panel) in new[] { "OpenSupport", "OpenTroops", "OpenShip", "OpenCanticles", "OpenWeapon" }.Zip(panels.Skip(1).Append(panels[0])))
        {
            var tab = Button(shop, handler);
            Click(tab);
            Game.Steps(10);
            Assert.Equal(new[] { panel }, panels.Where(p => p.activeSelf));
            Assert.Equal(new[] { tab.GetComponent<UIArkMechShopTab>() }, shop.GetComponentsInChildren<UIArkMechShopTab>().Where(t => t.iconSelected.gameObject.activeSelf));
        }
        // The troop's entry shows its name, the ship skill's button its description.
        Click(Button(shop, "OpenTroops"));
        var troop = shop.troopsTech.GetComponentInChildren<UIArkMechTechTreeTroop>();
        Game.Hover(troop);
        Assert.True(troop.namePopup.gameObject.activeSelf);
        Assert.StartsWith(troop.troopBlueprint.troop.unitName, troop.namePopup.text);
        // Clicked, it opens its popup with the troop's info: the tier owned (a new game's) is refused, and cancel
        // closes it; the second tier, which needs the first, is bought.
        var troopPopup = shop.GetComponentInChildren<UIArkMechShopTroopPopup>();
        Click(troop);
        Assert.True(Shown<UIArkMechShopTroopPopup>());
        Assert.Equal(troop.troopBlueprint.troop.unitName, troopPopup.info.GetComponentInChildren<UIArkMechDeployPreviewEntityInfo>().entityName.text);
        Assert.False(troopPopup.buttonBuy.Button.interactable);
        Click(Button(troopPopup, "OnClickBtnCancel"));
        Assert.False(Shown<UIArkMechShopTroopPopup>());
        var tier2 = shop.troopsTech.GetComponentsInChildren<UIArkMechTechTreeTroop>()[1];
        Assert.Equal(UIStateButton.STATE.DISABLE, tier2.GetComponent<UIStateButton>().state);
        Click(tier2);
        Click(troopPopup.buttonBuy);
        Game.Steps(70);
        Assert.True(tier2.troopBlueprint.IsUnlocked());
        Assert.Equal(UIStateButton.STATE.NORMAL, tier2.GetComponent<UIStateButton>().state);
        Assert.False(Shown<UIArkMechShopTroopPopup>());
        // A deployment's ranger is now the second tier's, with its 4 life.
        var ranger = SaveManager.Get().dataArk.team.GetBestAvailableTroops().Single();
        Assert.Same(tier2.troopBlueprint.troop, ranger.baseData);
        Assert.Equal(4, ranger.baseData.life.GetRawMax(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH));
        Click(Button(shop, "OpenShip"));
        var ship = shop.shipTech.GetComponentInChildren<UIArkMechShopShipSkillButton>();
        Game.Hover(ship);
        Assert.True(ship.popupContainer.gameObject.activeSelf);
        Assert.Equal(ship.shipSkill.GetDescription(), ship.skillDescription.text);
        // Clicked, it opens its popup; cancel closes it.
        Click(ship);
        Assert.True(Shown<UIArkMechShopShipPopup>());
        Click(Button(shop.GetComponentInChildren<UIArkMechShopShipPopup>(), "OnClickBtnCancel"));
        Assert.False(Shown<UIArkMechShopShipPopup>());
        // The canticle hovered: its card previews it; off, the card hides.
        Click(Button(shop, "OpenCanticles"));
        var canticle = shop.canticles.GetComponentInChildren<Mechanicus.UI.UIArkMechShopCanticleItem>();
        Game.Hover(canticle);
        var card = shop.canticles.GetComponentInChildren<Mechanicus.UI.UICanticleCard>();
        Assert.Same(Blank.Get(canticle, "canticle"), card.GetCanticle());
        Unhover(canticle);
        Assert.False(card.gameObject.activeSelf);
        Game.NothingThrown();
    }

    [Fact]
    public void A_research_item_costing_more_than_the_blackstone_owned_is_not_bought()
    {
        var shop = ToShop();
        // The second weapon research costs more than a new game's blackstone.
        var tile = shop.weaponTech.GetComponentsInChildren<UIBlueprint>()[1];
        var owned = Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned;
        Assert.True(tile.Blueprint.cost > owned);
        Game.Hover(tile);
        Click(tile);
        Game.Steps(10);
        var popup = shop.GetComponentInChildren<UIArkMechShopBlueprintPopup>();
        Assert.True(popup.containerGameObject.activeSelf);
        Assert.False(popup.buttonBuy.Button.interactable);
        Click(popup.buttonBuy);
        Game.Steps(10);
        Assert.False(tile.Blueprint.IsUnlocked());
        Assert.Equal(owned, Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned);
        // Refused, the popup closes by its cancel.
        Click(Button(popup, "OnClickBtnCancel"));
        Assert.False(popup.containerGameObject.activeSelf);
        Game.NothingThrown();
    }

    [Fact]
    public void With_no_techpriest_chosen_the_deploy_button_is_disabled_and_nothing_launches()
    {
        ToHub();
        var window = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
        Click(window.GetComponentInChildren<UIArkMechMissionGiverButton>());
        Game.Steps(30);
        Click(window.missionWindow.transform.Find("OpenDeploymentWindow"));
        Game.Steps(30);
        var deploy = (UIButton)Blank.Get(window.deploymentWindow, "deployButton");
        Assert.False(deploy.Button.interactable);
        Click(deploy);
        Game.Steps(120);
        Assert.Null(SaveManager.Get().dataArk.currentDeployment);
        Assert.False(SceneManager.GetSceneByName("Exploration").isLoaded);
        Game.NothingThrown();
    }

    [Fact]
    public void The_pause_menu_saves_a_new_save_and_deletes_it_after_its_warning()
    {
        ToHub();
        Click(GameObject.Find("HUD").transform.Find("PauseButton").GetComponent<UnityEngine.UI.Button>());
        Game.Steps(30);
        var windows = UIArkMechanicusWindow.instance.windowManager;
        Assert.True(windows.GetWindow<UIWindowMenuPause>().gameObject.activeSelf);
        Click(windows.GetWindow<UIWindowMenuPause>().transform.Find("BtnSaveGame"));
        Game.Steps(30);
        var saveWindow = windows.GetWindow<UIWindowSaveGame>();
        Assert.True(saveWindow.gameObject.activeSelf);
        Click(saveWindow.transform.Find("OpenNewSavePopup"));
        saveWindow.saveStateNameInputField.text = "Before the mission";
        saveWindow.saveStateNameInputField.onEndEdit.Invoke("Before the mission");
        Click(saveWindow.newSavePanel.transform.Find("NewSave"));
        var saved = SaveManager.GetAllSaveStates().Single(s => s.data.saveStateName == "Before the mission");
        Assert.True(System.IO.Directory.Exists(SaveUtils.GetProfilePath(saved.data.index)));

        Game.Steps(5);
        var row = ((Transform)Blank.Get(saveWindow, "containerItems")).GetComponentsInChildren<UIWindowSaveGameItem>().Single(r => Blank.Get(r, "saveState") == saved);
        Click(row.transform.Find("BtnDelete"));
        Game.Steps(30);
        var warning = windows.GetWindow<UIWindowWarning>();
        Assert.True(warning.gameObject.activeSelf);
        Click(warning.transform.Find("BtnValidate"));
        Game.Steps(30);
        Assert.DoesNotContain(SaveManager.GetAllSaveStates(), s => s.data.saveStateName == "Before the mission");
        Assert.False(System.IO.Directory.Exists(SaveUtils.GetProfilePath(saved.data.index)));
        Assert.True(saveWindow.gameObject.activeSelf);
        Game.NothingThrown();
    }

    [Fact]
    public void After_the_main_menu_an_achievement_unlocked_in_the_hub_reaches_the_store_client()
    {
        Steamworks.StoreClient.ClearAchievement(Mechanicus.Config.AchievementConfig.ACH_BASE_9.identifier);
        // The necron countdown, which missions raise, stands at 50 in the save: the hub's return queue unlocks ACH_BASE_9.
        ToHub(played: () => Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.OverallNecronCountdown = 50);
        Assert.True(Steamworks.StoreClient.IsRunning);
        Assert.True(Steamworks.StoreClient.GetAchievement(Mechanicus.Config.AchievementConfig.ACH_BASE_9.identifier));
        Game.NothingThrown();
    }

    /// <summary>The message the story manager shows, once written out; then its continue button, clicked until that message is gone.</summary>
    internal static string ReadAndContinue(StoryManager story)
    {
        var message = (UIStoryMessage)Blank.Get(story, "uiStoryMessage");
        Assert.True(Game.StepUntil(() => story.InProgress() && message.text.GetComponent<TMPro.TextMeshProUGUI>().text != "" && !message.InProgress()));
        var text = message.text.GetComponent<TMPro.TextMeshProUGUI>().text;
        var button = (UnityEngine.UI.Button)Blank.Get(story, "btnContinue");
        Assert.True(Game.StepUntil(() => { Click(button); Game.Steps(10); return message.text.GetComponent<TMPro.TextMeshProUGUI>().text != text || !story.InProgress(); }));
        return text;
    }

    [Fact]
    public void A_first_visit_plays_the_hub_tutorial_dialogues_then_deploys_to_the_tutorial_mission()
    {
        ToHub(tutorial: true);
        var story = UIArkMechanicus.storyManager.GetComponentInChildren<StoryManager>();
        var library = ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.StoryLibrary>();
        Assert.Equal(library.arkMech01Intro.messages[0].text, ReadAndContinue(story));
        // Its speaker, the giver, is named.
        Assert.Equal("GIVER", ((UIStoryMessage)Blank.Get(story, "uiStoryMessage")).nameComponent.text);

        var sector = UIArkMechanicusWindow.GetWindow<UIWindowSector>();
        Assert.True(Game.StepUntil(() => sector.gameObject.activeSelf));
        Game.Steps(60);
        Host.SetKey(KeyCode.Escape, true);
        Game.Steps(1);
        Host.SetKey(KeyCode.Escape, false);
        Assert.Equal(library.arkMech02Intro.messages[0].text, ReadAndContinue(story));

        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("Exploration").isLoaded));
        Assert.True(SaveManager.Get().dataArk.story.IsIntroTutorialEnded());
        Assert.Equal(library.tutorialDungeon.mission, SaveManager.Get().dataArk.currentDeployment.Mission);
        Game.NothingThrown();
    }

    [Fact]
    public void Back_from_a_mission_the_reward_window_lists_and_grants_its_rewards_and_records_it_then_the_next_sector_and_a_canticle_unlock_and_the_pause_menu_lists_the_dungeons_autosave()
    {
        // The first mission launched from the hub and won in the dungeon, which goes back to the hub.
        var mission = DungeonTests.ToDungeon();
        DungeonTests.WinMission();
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkUI").isLoaded));
        var story = SaveManager.Get().dataArk.story;

        Assert.True(Game.StepUntil(() => UIArkMechanicusWindow.instance != null && UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>() != null && UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>().gameObject.activeSelf));
        var reward = UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>();
        // It lists the mission's rewards, each entry showing its kind: the blueprint, the troop, the blackstone, the techpriest.
        System.Func<Mechanicus.Dungeon.UI.UIReward[]> entries = ((RectTransform)Blank.Get(reward, "rewardContainer")).GetComponentsInChildren<Mechanicus.Dungeon.UI.UIReward>;
        var kinds = new[] { "rwdBlueprintContainer", "rwdTroopContainer", "rwdBlackstoneContainer", "rwdTechpriestContainer" };
        Assert.True(Game.StepUntil(() => entries().Length == 4 && entries().All(e => ((Component)Blank.Get(e, "container")).gameObject.activeSelf)));
        Assert.Equal(kinds, entries().Select(e => kinds.Single(k => ((GameObject)Blank.Get(e, k)).activeSelf)));
        // The blueprint's tile shows its infos on hover.
        var tile = entries()[0].GetComponentInChildren<UIBlueprint>();
        var blueprint = tile.Blueprint;
        Assert.False(blueprint.IsUnlocked());
        Game.Hover(tile);
        Assert.True(tile.GetComponentInChildren<UIEquipmentInfos>().gameObject.activeInHierarchy);
        // Validate grants them: the blackstone the game computed, the blueprint, the second techpriest, the troop's tier.
        var ranger = Mechanicus.Data.Entities.EntityDataBase.TYPE.SKITARII_RANGER;
        Assert.False(SaveManager.Get().dataArk.team.IsTroopTierUnlocked(ranger, 2));
        var owned = Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned;
        var earned = SaveManager.Get().dataArk.currentDeployment.DataEarnedTotal;
        Assert.True(earned > 0);
        Click(Button(reward, "Validate"));
        Assert.True(Game.StepUntil(() => !reward.gameObject.activeSelf));
        Assert.Equal(owned + earned, Mechanicus.ArkMechanicus.Config.ArkMechanicusConfig.ResourceDataOwned);
        Assert.True(blueprint.IsUnlocked());
        var team = SaveManager.Get().dataArk.team.techpriestsData;
        Assert.Equal(2, team.Count);
        Assert.Equal("Ilse", team[1].firstname);
        Assert.True(SaveManager.Get().dataArk.team.IsTroopTierUnlocked(ranger, 2));
        Assert.Equal(mission, story.GetMissionsDone().Single().mission);
        Assert.Equal(new[] { "Mission3", "Mission2" }, story.GetPendingMissions().Select(m => m.mission.name));

        var canticle = UIArkMechanicusWindow.GetWindow<UIWindowCanticleUnlock>();
        Assert.True(Game.StepUntil(() => canticle.gameObject.activeSelf));
        Assert.Contains(SaveManager.Get().dataArk.canticles.owneds, c => c != null && c.name == "Canticle");
        Click(Button(canticle, "BtnValidate"));
        var sector = UIArkMechanicusWindow.GetWindow<UIWindowSector>();
        Assert.True(Game.StepUntil(() => sector.gameObject.activeSelf));
        Click(Button(sector, "BtnValidate"));
        Assert.True(Game.StepUntil(() => !sector.gameObject.activeSelf));
        Assert.Contains(story.GetUnlockedSectors(), c => c.name == "UbjaoSector");

        // The hub's own autosave is refused (the dungeon's, made at the launch, is less than 900 s old): the one
        // autosave is the dungeon's.
        Game.Steps(300);
        Assert.Equal(SaveState.Data.STATE.DUNGEON, SaveManager.GetAllSaveStates().Single(s => s.data.type == SaveState.Data.TYPE.AUTOSAVE).data.state);
        Game.NothingThrown();
        // The pause menu's save window lists the autosave, which the player may not overwrite.
        Click(GameObject.Find("HUD").transform.Find("PauseButton").GetComponent<UnityEngine.UI.Button>());
        Game.Steps(30);
        Click(UIArkMechanicusWindow.GetWindow<UIWindowMenuPause>().transform.Find("BtnSaveGame"));
        Game.Steps(30);
        var row = ((Transform)Blank.Get(UIArkMechanicusWindow.GetWindow<UIWindowSaveGame>(), "containerItems")).GetComponentsInChildren<UIWindowSaveGameItem>()
            .Single(r => ((SaveState)Blank.Get(r, "saveState")).data.type == SaveState.Data.TYPE.AUTOSAVE);
        Assert.False(((GameObject)Blank.Get(row, "btnSave")).activeSelf);
    }

    [Fact]
    public void A_team_slot_opens_the_customization_window_where_the_techpriest_is_renamed_and_learns_a_skill_and_the_next_is_shown()
    {
        // A second techpriest in the team: the first mission's reward.
        DungeonTests.ToDungeon();
        DungeonTests.WinMission();
        DungeonTests.BackInHub();
        Click(((UIArkMechNav)Blank.Get(UIArkMechanicus.instance, "refUiNav")).btnTeam);
        Game.Steps(60);
        // Unity's message to a collider clicked with the mouse.
        var slot = ArkMechanicusManager.GetSector<ArkMechSectorTeam>().teamSlots[0].GetComponentInChildren<HUDArkMechTeamSlotButton>();
        typeof(HUDArkMechTeamSlotButton).GetMethod("OnMouseUpAsButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(slot, null);
        Game.Steps(60);
        var window = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
        Assert.Same(window, UIArkMechanicus.currentWindow);
        var team = SaveManager.Get().dataArk.team.techpriestsData;
        var techpriest = team[0];
        Assert.Same(techpriest, window.techpriestData);

        // Its name shows; edit prefills it; a typed name validated renames it, one cancelled does not.
        var rename = window.GetComponentInChildren<UIArkMechEntityRename>();
        Assert.NotEqual("", techpriest.GetName().Trim());
        Assert.Equal(techpriest.GetName(), rename.textName.text);
        Click(Button(rename, "OnClickBtnEdit"));
        Assert.Equal(techpriest.GetName(), rename.inputField.text);
        rename.inputField.text = "Faustinius";
        Click(Button(rename, "OnClickBtnEditValidate"));
        Assert.Equal("Faustinius", techpriest.lastname);
        Assert.Equal(techpriest.GetName(), rename.textName.text);
        Click(Button(rename, "OnClickBtnEdit"));
        rename.inputField.text = "Other";
        Click(Button(rename, "OnClickBtnEditCancel"));
        Assert.Equal("Faustinius", techpriest.lastname);

        // The skill tree's node shows its skill on hover and teaches it: the tree, hidden, shows at the first press, its
        // learn popup hidden until the node is clicked.
        Assert.False(window.skillTree.gameObject.activeInHierarchy);
        Click(Button(window, "OpenSkillTree"));
        Game.Steps(30);
        Assert.True(window.skillTree.gameObject.activeInHierarchy);
        var learn = window.skillTree.GetComponentInChildren<UIArkMechSkillTreePopup>(true);
        Assert.False(learn.gameObject.activeInHierarchy);
        var skills = ((System.Collections.IList)Blank.Get(techpriest, "skillsData")).Count;
        var level = techpriest.level;
        var node = window.skillTree.branches[0].GetComponentInChildren<UISkillButton>();
        Game.Hover(node);
        Assert.True(window.skills.GetComponentInChildren<Mechanicus.Dungeon.UI.UISkillInfoContainer>(true).gameObject.activeInHierarchy);
        Assert.Equal("TreeSkill", ((TMPro.TextMeshProUGUI)Blank.Get(window.skills.GetComponentInChildren<Mechanicus.Dungeon.UI.UISkillInfoBase>(), "labelSkillName")).text);
        Click(node);
        Game.Steps(30);
        // Its popup shows, and hides by its cancel; clicked again, the node's skill is learnt, which hides it and the tree.
        Assert.True(learn.gameObject.activeInHierarchy);
        Click(Button(learn, "OnClickBtnCancel"));
        Game.Steps(30);
        Assert.False(learn.gameObject.activeInHierarchy);
        Click(node);
        Game.Steps(30);
        Click(Button(learn, "OnClickBtnBuy"));
        Game.Steps(30);
        Assert.False(learn.gameObject.activeInHierarchy || window.skillTree.gameObject.activeInHierarchy);
        Assert.Equal(skills + 1, ((System.Collections.IList)Blank.Get(techpriest, "skillsData")).Count);
        Assert.Equal(1, techpriest.SkillTreeData.GetBranchData(0).GetNodeData(0).pointSpent);
        Assert.Equal(level + 1, techpriest.level);

        // The next techpriest, then the previous, wrapping round the team. The skills panel's pistol slot shows the
        // second one's shot, which costs a cognition point, by one pip, and the first one's, free, by none.
        var pips = (Transform)Blank.Get(window.skills.weaponRangeLeft.GetComponentInChildren<UISkillButton>(), "cognitionContainer");
        int Pips() => pips.Cast<Transform>().Count(p => p.gameObject.activeSelf);
        Assert.Equal(0, Pips());
        Click(Button(window, "OnClickBtnNextTechpriest"));
        Game.Steps(60);
        Assert.Same(team[1], window.techpriestData);
        Assert.Equal("Ilse Kappa", rename.textName.text);
        Assert.Equal(1, Pips());
        Click(Button(window, "OnClickBtnNextTechpriest"));
        Game.Steps(60);
        Assert.Same(techpriest, window.techpriestData);
        Assert.Equal(0, Pips());
        Click(Button(window, "OnClickBtnPrevTechpriest"));
        Game.Steps(60);
        Assert.Same(team[1], window.techpriestData);
        Game.NothingThrown();
    }

    [Fact]
    public void The_team_colour_chosen_in_the_team_window_is_saved_and_shown()
    {
        ToHub();
        Click(((UIArkMechNav)Blank.Get(UIArkMechanicus.instance, "refUiNav")).btnTeam);
        Game.Steps(60);
        var window = UIArkMechanicus.GetWindow<UIArkMechWindowTeam>().GetComponentInChildren<UIArkMechWindowTeamColorCustomize>();
        var team = SaveManager.Get().dataArk.team;
        var preview = (UnityEngine.UI.Image)Blank.Get(window, "customPrimaryImage");
        Assert.Equal(team.GetPrimaryColor(), preview.color);

        // A faction's colours: the customize button shows the choices.
        Click(Button(window, "OnClickCustomize"));
        Click(Button(window, "OnClickRyza"));
        Assert.Equal(Mechanicus.Config.GameplayConfig.ryzaPrimaryColor, team.GetPrimaryColor());
        Assert.Equal(Mechanicus.Config.GameplayConfig.ryzaSecondaryColor, team.GetSecondaryColor());
        Assert.Equal(team.GetPrimaryColor(), preview.color);

        // A custom colour: custom opens the palettes, a swatch chosen is the team's colour.
        Click(Button(window, "OnClickCustom"));
        var swatch = Button((Component)((GameObject)Blank.Get(window, "customPrimaryContainer")).transform, "Swatch");
        Click(swatch);
        var colour = swatch.GetComponent<UnityEngine.UI.Image>().color;
        Assert.Equal(colour, team.GetPrimaryColor());
        Assert.Equal(colour, preview.color);
        Assert.Equal(colour, Shader.GetGlobalColor("MechanicusPrimaryColor"));
        Game.NothingThrown();
    }
}
