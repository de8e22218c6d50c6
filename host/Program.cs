using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

/// <summary>
/// Plays Unity's part for the start: loads the Initialize scene (Mechanicus.Game.GameInitialize), steps frames and
/// prints each scene loaded; ends a while after the main menu is up, or after a bounded number of frames.
/// </summary>
public static class Program
{
    const int MaxFrames = 60 * 60;
    const int FramesInMainMenu = 120;

    public static int Main()
    {
        Scenes.Register();
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine($"host: frame {Time.frameCount}: scene {scene.name} loaded ({mode})");
        SceneManager.sceneUnloaded += scene => Console.WriteLine($"host: frame {Time.frameCount}: scene {scene.name} unloaded");
        SceneManager.LoadScene("Initialize");

        int inMenu = -1;
        for (int frame = 0; frame < MaxFrames && inMenu < FramesInMainMenu && !Host.QuitRequested; frame++)
        {
            Host.Step();
            if (inMenu >= 0) inMenu++;
            else if (SceneManager.GetSceneByName("MainMenu").isLoaded && SceneManager.GetActiveScene().name == "MainMenu") inMenu = 0;
        }
        Console.WriteLine(inMenu >= 0
            ? $"host: main menu up at frame {Time.frameCount - inMenu}; stopped at frame {Time.frameCount}"
            : $"host: main menu not reached in {Time.frameCount} frames");
        return inMenu >= 0 ? 0 : 1;
    }
}
