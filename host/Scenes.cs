using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.UI;
using Mechanicus.Game;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using UnityEngine.Video;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using Object = UnityEngine.Object;

/// <summary>
/// The scenes' entry objects, built when the game loads a scene by name (the scene files and their art are not here).
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.RegisterScene("Initialize", Initialize);
        Host.RegisterScene("Config", Config);
        Host.RegisterScene("MainMenu", MainMenu);
        Host.RegisterScene("01_Intro", IntroScenes.Intro);
        // The project's layers (its layer settings are not here): the names the engine config asks for, on the user layers from 8.
        int layer = 8;
        foreach (var name in Enum.GetNames(typeof(EngineConfig.ENVIRONMENT)).Skip(1).Concat(Enum.GetNames(typeof(EngineConfig.UNITY_LAYERS))))
            if (LayerMask.NameToLayer(name) < 0) Host.NameLayer(layer++, name);
        DungeonScenes.Register();
        HubScenes.Register();
        BattleScenes.Register();
    }

    /// <summary>
    /// GameInitialize with its logo and its video player (a RawImage and an AudioSource beside it); it outlives its
    /// scene (ZenveVik.Utils.DontDestroyOnLoad) and keeps the platform running.
    /// </summary>
    static void Initialize()
    {
        var root = new GameObject("GameInitialize");
        var init = root.AddComponent<GameInitialize>();
        root.AddComponent<ZenveVik.Utils.DontDestroyOnLoad>();
        var logo = Blank.Child(root, "Logo").AddComponent<GameInitializeLogo>();
        var videoObject = Blank.Child(root, "Video");
        var video = videoObject.AddComponent<GameInitializeVideo>();
        var player = Blank.Child(videoObject, "VideoPlayer");
        player.AddComponent<RawImage>();
        player.AddComponent<AudioSource>();
        Blank.Set(video, "videoPlayer", player.AddComponent<VideoPlayer>());
        Blank.Set(init, "logo", logo);
        Blank.Set(init, "video", video);
        foreach (var c in new Component[] { init, logo, video }) Blank.Fill(c, c.gameObject);
    }

    /// <summary>
    /// Every asset library of the game (blank data, the hub's and the dungeon's), the asset registry, UILoading, and the
    /// debug tools that every part has: the log console, the bug report window, the version number and the watermark.
    /// </summary>
    static void Config()
    {
        var root = new GameObject("Config");
        var library = typeof(AssetLibrary);
        foreach (var type in library.Assembly.GetTypes().Where(t => library.IsAssignableFrom(t) && !t.IsAbstract).OrderBy(t => t.Name))
        {
            // A library's fields are assets and prefabs: blank ones, that never wake.
            var c = Blank.Child(root, type.Name).AddComponent(type);
            Blank.Fill(c, null);
            if (c is MechanicusLibrary mechanicus)
            {
                // The new-game team: one blank techpriest, with the looks that techpriests take in turn.
                Blank.AddOne(mechanicus, "newGameTechpriests", root);
                Blank.AddOne(mechanicus, "techpriestInfos", root);
            }
            if (c is StoryLibrary story) IntroScenes.Dialogues(story);
        }
        Blank.Child(root, "I2LocalizationConfig").AddComponent<Mechanicus.Config.I2Localization.I2LocalizationConfig>();
        HubScenes.Data(root);
        DungeonScenes.Data(root);
        BattleScenes.Data(root);
        BattleScenes.Troop(root);
        HubScenes.Rewards(root);
        TutorialScenes.Data(root);
        Blank.Child(root, "FmodConfig").AddComponent<ZenveVik.Utils.Fmod.FmodConfig>();
        // The asset registry that saves refer to their assets by: every data asset the libraries reach, by a guid.
        var registry = Blank.Child(root, "SaveDataBaseObject").AddComponent<SaveDataBaseObject>();
        var refs = (List<SaveDataBaseObject.RefObject>)Blank.Get(registry, "refObjects");
        var seen = new HashSet<object>(ReferenceEqualityComparer.Instance);
        foreach (var l in root.GetComponentsInChildren<AssetLibrary>(true)) Reach(l, seen, refs);
        var loading = Blank.Child(root, "UILoading").AddComponent<UILoading>();
        Blank.Fill(loading, loading.gameObject);
        // The debug tools: the log console (backquote), the version number, the watermark (F7 toggles its children),
        // and the bug report window, its message field and panels in its container, opened by its button.
        Blank.Child(root, "Console").AddComponent<ZenveVik.Log.Console>();
        var version = Blank.Child(root, "UIVersionNumber");
        version.AddComponent<TMPro.TextMeshProUGUI>();
        version.AddComponent<UIVersionNumber>();
        var watermark = Blank.Child(root, "UIWatermark");
        watermark.AddComponent<UIWatermark>();
        Blank.Child(watermark, "Watermark");
        var report = Blank.Child(root, "UIReportBug").AddComponent<UIReportBug>();
        var container = Blank.Child(report.gameObject, "container");
        Blank.Set(report, "container", container);
        Blank.Fill(report, container);
        Blank.Child(report.gameObject, "BtnReport").AddComponent<Button>().onClick.AddListener(report.Open);
        Blank.Child(container, "BtnSend").AddComponent<Button>().onClick.AddListener(report.SendReport);
        Blank.Child(container, "BtnClose").AddComponent<Button>().onClick.AddListener(report.Close);
    }

    /// <summary>
    /// MainMenu: its entries (New game, Continue, Load, Settings, Credits, Quit), each a button with a text whose click
    /// calls the entry's hook, and its window manager with the load, credits and settings windows and the warning
    /// that deleting a save opens.
    /// </summary>
    static void MainMenu()
    {
        var root = new GameObject("MainMenu");
        var menu = root.AddComponent<MainMenu>();
        menu.mainMenuElements = Blank.Child(root, "Elements").AddComponent<MainMenuElements>();
        menu.mainMenuElements.rolloverBg = Blank.Child(root, "RolloverBg");
        menu.mainMenuElements.rolloverBg.AddComponent<Image>();
        menu.mainMenuElements.uiMainMenuBlocker = Blank.Child(root, "Blocker");
        Entry(menu, "NewGame", go => go.AddComponent<MainMenuNewGame>().OnClick);
        menu.buttonContinue = Entry(menu, "Continue", go => menu.OnClickBtnContinue);
        Entry(menu, "Load", go => go.AddComponent<MainMenuLoad>().OnClick);
        Entry(menu, "Settings", go => go.AddComponent<MainMenuSettings>().OnClick);
        menu.buttonCredits = Entry(menu, "Credits", go => go.AddComponent<MainMenuCredits>().OnClick);
        Entry(menu, "Quit", go => go.AddComponent<MainMenuQuit>().OnClick);
        Blank.Fill(menu, root);

        var container = (Component)Blank.Get(menu.windowManager, "windowContainer");
        Windows.Add(container.gameObject, typeof(UIWindowLoadGame), typeof(UIWindowCredits), typeof(UIWindowSettings), typeof(UIWindowWarning));
    }

    static Button Entry(MainMenu menu, string name, Func<GameObject, UnityEngine.Events.UnityAction> hook)
    {
        var entry = Blank.Child(menu.mainMenuElements.gameObject, name);
        Blank.Child(entry, "Text").AddComponent<TMPro.TextMeshProUGUI>().text = name;
        var button = entry.AddComponent<Button>();
        button.onClick.AddListener(hook(entry));
        return button;
    }

    /// <summary>
    /// The story managers' sentence config: how long a sentence lasts in the language the game speaks (each story
    /// manager's Start makes its config the one every character's dialogue sound reads).
    /// </summary>
    public static Mechanicus.ArkMechanicus.UI.StoryMessageConfig SentenceConfig() => Host.Asset<Mechanicus.ArkMechanicus.UI.StoryMessageConfig>("StoryMessageConfig",
        c => c.languageSentenceLength = new Dictionary<string, float> { [I2.Loc.LocalizationManager.CurrentLanguage] = 1f });

    static void Reach(object value, HashSet<object> seen, List<SaveDataBaseObject.RefObject> refs)
    {
        if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value is Object o && o == null || !seen.Add(value)) return;
        if (value is ScriptableObject asset)
            refs.Add(new SaveDataBaseObject.RefObject { guid = refs.Count.ToString(), path = asset.name, type = asset.GetType().ToString(), refObj = asset });
        else if (value is Object && !(value is AssetLibrary)) return;
        if (value is IEnumerable items) { foreach (var item in items) Reach(item, seen, refs); return; }
        for (var t = value.GetType(); t != null && t.Assembly != typeof(Object).Assembly && t != typeof(object); t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.FieldType.IsValueType) Reach(f.GetValue(value), seen, refs);
    }
}
