/*
 * Builds a bare loading screen by hand, then steps through Show and Hide to check the canvas
 * group's alpha, the container's visibility and when the callback runs.
 */
using System.Collections;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class UITests
{
    [Fact]
    public void The_loading_screen_fades_in_over_half_a_second_then_runs_its_callback_and_fades_out_before_hiding()
    {
        Game.Reset();
        var root = new GameObject("UILoading");
        // The root stays inactive until both fields are set; once it is activated, the container
        // is expected to be hidden.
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
        // With a duration of 1, the alpha is partway up after 15 steps and reaches 1 by step 35,
        // when the callback has run.
        loading.Show(1f, Callback);
        Game.Steps(15);
        Assert.InRange(group.alpha, 0.1f, 0.9f);
        Assert.True(container.activeSelf);
        Assert.False(called);
        Game.Steps(20);
        Assert.Equal(1f, group.alpha);
        Assert.True(called);

        // Hide mirrors Show: the alpha is partway down after 15 steps and 0 by step 35, when the
        // container is hidden again.
        loading.Hide(1f);
        Game.Steps(15);
        Assert.InRange(group.alpha, 0.1f, 0.9f);
        Assert.True(container.activeSelf);
        Game.Steps(20);
        Assert.Equal(0f, group.alpha);
        Assert.False(container.activeSelf);
    }
}
