using System.Linq;
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

public class HubTests
{
    public HubTests() => Game.Reset();

    /// <summary>From the start to the hub through Continue, with a hub save the game wrote (the tutorial skipped unless asked).</summary>
    static void ToHub(bool tutorial = false)
    {
        Game.ToMainMenu();
        SaveManager.New();
        if (!tutorial) SaveManager.Get().dataArk.SkipTutorial();
        SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL);
        SaveManager.Unload();
        Game.Reset(keepSaves: true);
        Game.ToMainMenu();
        Game.Click("Continue");
        Assert.True(Game.StepUntil(() => SceneManager.GetSceneByName("ArkUI").isLoaded));
        Game.Steps(120);
    }

    static void Click(Component c) => ExecuteClick(c.gameObject);
    static void ExecuteClick(GameObject go)
    {
        foreach (var h in go.GetComponents<IPointerClickHandler>())
            h.OnPointerClick(new PointerEventData(null) { button = PointerEventData.InputButton.Left });
    }

    [Fact]
    public void Nav_buttons_move_between_the_mission_shop_and_team_sectors()
    {
        ToHub();
        var nav = (UIArkMechNav)Blank.Get(UIArkMechanicus.instance, "refUiNav");
        Assert.IsType<UIArkMechWindowMission>(UIArkMechanicus.currentWindow);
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
    }
}
