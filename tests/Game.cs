using System;
using System.IO;
using DG.Tweening;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

/// <summary>Starts the game as the host does, in a save folder of its own.</summary>
public static class Game
{
    public static readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

    /// <summary>A fresh engine world and game state as at the program's start, with no saves unless kept.</summary>
    public static void Reset(bool keepSaves = false)
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", DataPath);
        // What a test listed by hand, with no scene object whose OnDestroy would clear it: the searches.
        Mechanicus.Dungeon.Config.Search.Clear();
        // The waits the TimeManager caches on its Awake, once a program (the Config scene loads again on each start).
        ((System.Collections.IDictionary)typeof(ZenveVik.TimeManager.TimeManager).GetField("cachedWaitForSeconds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
        Host.Reset();
        DOTween.KillAll();
        if (!keepSaves && Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
        Mechanicus.Config.GameStateConfig.Current = Mechanicus.Config.GameStateConfig.mainMenu;
        Mechanicus.Dungeon.Data.Level.DungeonManager.Clean();
        // No dungeon event is open (a test may stop while one is, before its hide step runs).
        Mechanicus.Dungeon.UI.UIExploEvent.isDisplayed = false;
        Scenes.Register();
    }

    /// <summary>Runs the start from the Initialize scene until the main menu is the active scene.</summary>
    public static void ToMainMenu()
    {
        SaveManager.RefreshSaveStates();
        SceneManager.LoadScene("Initialize");
        Assert.True(StepUntil(() => SceneManager.GetActiveScene().name == "MainMenu" && MainMenu.instance != null), "main menu not reached");
        Steps(60);
    }

    /// <summary>Clicks the main menu's entry of that name, as the player would.</summary>
    public static void Click(string entry) => Click(GameObject.Find("MainMenu").transform.Find("Elements/" + entry));

    /// <summary>A left click on the object, as the event system sends it: down, up, click.</summary>
    public static void Click(Component c)
    {
        var e = new PointerEventData(null) { button = PointerEventData.InputButton.Left };
        foreach (var h in c.GetComponents<IPointerDownHandler>()) h.OnPointerDown(e);
        foreach (var h in c.GetComponents<IPointerUpHandler>()) h.OnPointerUp(e);
        foreach (var h in c.GetComponents<IPointerClickHandler>()) h.OnPointerClick(e);
    }

    /// <summary>The pointer enters the object, as a mouse moving over it does (a job that shows info on hover).</summary>
    public static void Hover(Component c)
    {
        var e = new PointerEventData(null);
        foreach (var h in c.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(e);
    }

    /// <summary>Nothing that the game's callbacks threw since the last Reset escaped (the game's logging is off).</summary>
    public static void NothingThrown() => Assert.True(Host.Thrown.Count == 0, string.Join("\n\n", Host.Thrown));

    public static bool StepUntil(Func<bool> done, int maxFrames = 1200)
    {
        for (int i = 0; i < maxFrames; i++)
        {
            if (done()) return true;
            Host.Step();
        }
        return done();
    }

    public static void Steps(int frames)
    {
        for (int i = 0; i < frames; i++) Host.Step();
    }
}
