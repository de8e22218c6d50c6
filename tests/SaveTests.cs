using System;
using System.Collections.Generic;
using System.IO;
using Mechanicus.Data.Customizations;
using Mechanicus.Saves;
using UnityEngine;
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
        var table = new GameObject("SaveDataBaseObject");
        table.SetActive(false);
        Blank.Set(table.AddComponent<SaveDataBaseObject>(), "refObjects",
            new List<SaveDataBaseObject.RefObject> { new SaveDataBaseObject.RefObject { guid = "b-1", refObj = blueprint } });
        table.SetActive(true);

        SaveManager.RefreshSaveStates();
        SaveManager.New();
        var saved = SaveManager.Get();
        saved.dataArk.resources.data = 42;
        saved.dataArk.team.nbTroopSlots = 3;
        saved.dataArk.tech.UnlockBlueprint(blueprint);
        SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL);

        Assert.True(SaveManager.Load(saved.data.index));
        var loaded = SaveManager.Get();
        Assert.NotSame(saved, loaded);
        Assert.Equal(SaveState.Data.STATE.ARK_MECHANICUS, loaded.data.state);
        Assert.Equal(saved.data.dateCreated, loaded.data.dateCreated);
        Assert.Equal(42, loaded.dataArk.resources.data);
        Assert.Equal(3, loaded.dataArk.team.nbTroopSlots);
        Assert.Equal(new[] { blueprint }, loaded.dataArk.tech.GetUnlockedBlueprints());
        Assert.Equal(saved.dataArk.team.GetPrimaryColor(), loaded.dataArk.team.GetPrimaryColor());
        Assert.False(SaveManager.Load(saved.data.index + 1));
    }
}
