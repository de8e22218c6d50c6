/*
 * Covers two save round trips. An ark save is written and loaded back, with a blueprint reference
 * resolved through an asset table the test builds. A dungeon autosave is continued after a
 * restart, and evacuating it must report the mission failed. The restart uses keepSaves, so the
 * continued game comes from the stored save and not from memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

public class SaveTests
{
    [Fact]
    public void A_saved_ark_is_listed_from_disk_and_loads_back_with_its_values_and_asset_references()
    {
        Game.Reset();
        // The scene's asset table that saves name their assets through.
        var blueprint = Host.Asset<Blueprint>("blueprint");
        // The table object is created inactive, so the component's Awake and OnEnable wait until
        // activation, when refObjects is already filled.
        var table = new GameObject("SaveDataBaseObject");
        table.SetActive(false);
        Blank.Set(table.AddComponent<SaveDataBaseObject>(), "refObjects",
            new List<SaveDataBaseObject.RefObject> { new SaveDataBaseObject.RefObject { guid = "b-1", refObj = blueprint } });
        table.SetActive(true);

        // The save list is refreshed before New so the new save's index is chosen against the
        // saves already present.
        SaveManager.RefreshSaveStates();
        SaveManager.New();
        var saved = SaveManager.Get();
        saved.dataArk.resources.data = 42;
        saved.dataArk.team.nbTroopSlots = 3;
        saved.dataArk.tech.UnlockBlueprint(blueprint);
        SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL);

        Assert.True(SaveManager.Load(saved.data.index));
        var loaded = SaveManager.Get();
        // Load builds a new state object, so the equal values below come from what was saved, not
        // from the same instance.
        Assert.NotSame(saved, loaded);
        Assert.Equal(SaveState.Data.STATE.ARK_MECHANICUS, loaded.data.state);
        Assert.Equal(saved.data.dateCreated, loaded.data.dateCreated);
        Assert.Equal(42, loaded.dataArk.resources.data);
        Assert.Equal(3, loaded.dataArk.team.nbTroopSlots);
        // The blueprint comes back as the same asset object, looked up through the guid "b-1".
        Assert.Equal(new[] { blueprint }, loaded.dataArk.tech.GetUnlockedBlueprints());
        Assert.Equal(saved.dataArk.team.GetPrimaryColor(), loaded.dataArk.team.GetPrimaryColor());
        // No save exists at the next index, so Load returns false.
        Assert.False(SaveManager.Load(saved.data.index + 1));
    }

    [Fact]
    public void A_dungeon_save_continued_after_a_restart_keeps_its_mission_and_evacuating_it_reports_the_mission_failed_in_the_hub()
    {
        // The dungeon's autosave, made on arrival, continued after a restart.
        Game.Reset();
        DungeonTests.ToDungeon();
        // Restarting with keepSaves leaves the dungeon autosave for Continue to find.
        Game.Reset(keepSaves: true);
        Game.ToMainMenu();
        Game.Click("Continue");
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("Exploration").isLoaded && BlackboxManager.GetCurrentTask() is TaskExploIdle), "exploration not resumed");
        var deployment = SaveManager.Get().dataArk.currentDeployment;
        var mission = ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.MissionLibrary>().missions.GetFirstMission();
        Assert.Equal(mission, deployment.Mission);
        Assert.Equal(SaveManager.Get().dataArk.team.techpriestsData[0], Assert.Single(deployment.Troops));
        Assert.Single(deployment.Canticles);

        // Evacuated from the pause menu: back on the ship, the reward window reports the mission failed.
        Game.Click((Component)Blank.Get(DungeonTests.Pause(), "btnBackShip"));
        Game.Steps(30);
        // Evacuating asks for confirmation in a warning window before leaving the dungeon.
        Game.Click(UIManager.windowManager.GetWindow<UIWindowWarning>().transform.Find("BtnValidate"));
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkUI").isLoaded && UIArkMechanicusWindow.instance != null
            && UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>() != null && UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>().gameObject.activeSelf), "no mission report");
        // The reward window's deployment is read to check the mission and its state as reported.
        var reported = (Deployment)Blank.Get(UIArkMechanicusWindow.GetWindow<UIArkMechRewardWindow>(), "deployment");
        Assert.Equal(mission, reported.Mission);
        Assert.Equal(MissionData.MISSION_STATE.FAILED, reported.missionState);
        Game.NothingThrown();
    }
}
