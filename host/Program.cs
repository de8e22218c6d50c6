/*
 * Drives the game's start by registering scenes, loading the Initialize scene and stepping frames
 * through Host.Step, while a table of probes prints each watched value whenever it changes. The
 * loop ends once the main menu has been the active scene for FramesInMainMenu frames, after
 * MaxFrames frames, or when Host asks to quit. The exit code is 0 only if the main menu was
 * reached.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

/// <summary>
/// Plays Unity's part for the start: loads the Initialize scene (Mechanicus.Game.GameInitialize), steps frames and
/// prints each scene loaded; ends a while after the main menu is up, or after a bounded number of frames. With the
/// name of a tool scene (AnimationViewer, PropsViewer), starts that scene instead (see ToolScenes).
/// </summary>
public static class Program
{
    /// <summary>
    /// At 60 * 60, the loop never runs more than 3600 steps.
    /// </summary>
    const int MaxFrames = 60 * 60;
    const int FramesInMainMenu = 120;

    public static int Main(string[] args)
    {
        // Only the first argument is used, and ToolScenes.Run's result becomes the exit code.
        if (args.Length > 0) return ToolScenes.Run(args[0]);
        Scenes.Register();
        // The hooks are added before LoadScene so that the Initialize load itself is printed too.
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine($"host: frame {Time.frameCount}: scene {scene.name} loaded ({mode})");
        SceneManager.sceneUnloaded += scene => Console.WriteLine($"host: frame {Time.frameCount}: scene {scene.name} unloaded");
        SceneManager.LoadScene("Initialize");

        // What the start does, printed as it changes from frame to frame.
        var watched = new (string what, Func<string> value)[]
        {
            ("settings (master volume in PlayerPrefs)", () => PlayerPrefs.HasKey("Settings_Volume_Master") ? PlayerPrefs.GetFloat("Settings_Volume_Master").ToString() : null),
            ("platform", () => Steamworks.StoreClient.IsRunning ? ZenveVik.Platform.Platform.Get().GetType().Name + ", store client started" : null),
            ("language", () => LocalizationManager.CurrentLanguage),
            ("shader global MechanicusPrimaryColor", () => Shader.GetGlobalColor("MechanicusPrimaryColor").ToString()),
            ("logo shown", () => Active("GameInitialize/Logo/container")),
            ("video shown", () => Active("GameInitialize/Video/container")),
            ("loading screen shown", () => UILoading.Instance == null ? null : Active("Config/UILoading/container")),
            ("main menu", () => MainMenu.instance == null ? null : "awake"),
            ("continue button shown", () => MainMenu.instance == null ? null : MainMenu.instance.buttonContinue.gameObject.activeSelf.ToString()),
        };
        // A null probe result is stored but not printed, so a value that drops to null and returns
        // is printed again.
        var last = new Dictionary<string, string>();

        // Stays -1 until the main menu is seen, then counts frames. If it is seen on one step, it
        // is set to 0, and the loop stops once it reaches 120.
        int inMenu = -1;
        for (int frame = 0; frame < MaxFrames && inMenu < FramesInMainMenu && !Host.QuitRequested; frame++)
        {
            Host.Step();
            foreach (var (what, value) in watched)
            {
                var now = value();
                if (now != null && (!last.TryGetValue(what, out var before) || before != now))
                    Console.WriteLine($"host: frame {Time.frameCount}: {what}: {now}");
                last[what] = now;
            }
            // Counting starts on the step after the menu is detected.
            if (inMenu >= 0) inMenu++;
            else if (SceneManager.GetSceneByName("MainMenu").isLoaded && SceneManager.GetActiveScene().name == "MainMenu") inMenu = 0;
        }
        Console.WriteLine(inMenu >= 0
            ? $"host: main menu up at frame {Time.frameCount - inMenu}; stopped at frame {Time.frameCount}"
            : $"host: main menu not reached in {Time.frameCount} frames");
        Console.WriteLine($"host: {Host.Thrown.Count} exceptions thrown in the game's code");
        return inMenu >= 0 ? 0 : 1;
    }

    static string Active(string path)
    {
        // The path is split at its first '/'. If the root or the child is not found, the result is
        // null; otherwise it is the child's activeSelf as text.
        var found = GameObject.Find(path.Substring(0, path.IndexOf('/')));
        var t = found == null ? null : found.transform.Find(path.Substring(path.IndexOf('/') + 1));
        return t == null ? null : t.gameObject.activeSelf.ToString();
    }
}
