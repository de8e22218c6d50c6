using System;
using System.Collections;
using System.IO;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;
using ZenveVik.Interfaces.Triggers;

public class UITests
{
    [Fact]
    public void The_loading_screen_fades_in_over_half_a_second_then_runs_its_callback_and_fades_out_before_hiding()
    {
        Game.Reset();
        var root = new GameObject("UILoading");
        root.SetActive(false);
        var loading = root.AddComponent<UILoading>();
        var group = root.AddComponent<CanvasGroup>();
        var container = Blank.Child(root, "container");
        Blank.Set(loading, "canvasGroup", group);
        Blank.Set(loading, "container", container);
        root.SetActive(true);
        Assert.False(container.activeSelf);

        bool called = false;
        IEnumerator Callback() { called = true; yield break; }
        loading.Show(1f, Callback);
        Game.Steps(15);
        Assert.InRange(group.alpha, 0.1f, 0.9f);
        Assert.True(container.activeSelf);
        Assert.False(called);
        Game.Steps(20);
        Assert.Equal(1f, group.alpha);
        Assert.True(called);

        loading.Hide(1f);
        Game.Steps(15);
        Assert.InRange(group.alpha, 0.1f, 0.9f);
        Assert.True(container.activeSelf);
        Game.Steps(20);
        Assert.Equal(0f, group.alpha);
        Assert.False(container.activeSelf);
    }

    [Fact]
    public void Clicking_a_custom_colour_swatch_saves_it_as_the_team_colour_and_shows_it()
    {
        Game.Reset();
        SaveManager.RefreshSaveStates();
        SaveManager.New();
        var root = new GameObject("TeamColor");
        root.SetActive(false);
        var window = root.AddComponent<UIArkMechWindowTeamColorCustomize>();
        Blank.Fill(window, root);
        var swatch = Blank.Child((GameObject)Blank.Get(window, "customPrimaryContainer"), "swatch");
        swatch.AddComponent<Image>().color = Color.green;
        var swatchButton = swatch.AddComponent<Button>();
        // The scene wires the window's "custom" button to OnClickCustom.
        var customButton = Blank.Child(root, "custom").AddComponent<Button>();
        customButton.onClick.AddListener(window.OnClickCustom);
        root.SetActive(true);
        ((IInitializable)window).Initialize();
        var preview = (Image)Blank.Get(window, "customPrimaryImage");
        Assert.Equal(SaveManager.Get().dataArk.team.GetPrimaryColor(), preview.color);

        void Click(Button button) => button.OnPointerClick(new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left });
        Click(customButton);
        Assert.True(swatch.activeInHierarchy);
        Click(swatchButton);
        Assert.Equal(Color.green, SaveManager.Get().dataArk.team.GetPrimaryColor());
        Assert.Equal(Color.green, preview.color);
        Assert.Equal(Color.green, Shader.GetGlobalColor("MechanicusPrimaryColor"));
    }
}
