using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AnimationViewer;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Viewer = PropsViewer.PropsViewer;

/// <summary>
/// The tool scenes with a start of their own (`dotnet run --project host -- AnimationViewer` or `-- PropsViewer`):
/// their entry objects with blank art, and a run that uses the tool as a user would and prints what it does.
/// </summary>
public static class ToolScenes
{
    const int MaxFrames = 60 * 90;

    public static void Register()
    {
        Host.RegisterScene("AnimationViewer", AnimationViewer);
        Host.RegisterScene("PropsViewer", PropsViewer);
    }

    /// <summary>
    /// AnimViewer with its texts, marker and two entities: one plays the base sequence, one only its own events;
    /// the melee and range placeholders answer the casters' attacks and hurts.
    /// </summary>
    static void AnimationViewer()
    {
        var root = new GameObject("AnimViewer");
        var viewer = root.AddComponent<AnimViewer>();
        viewer.entities = new List<AnimViewerEntity>
        {
            Entity(root, "Servitor"),
            Entity(root, "Destroyer", new AnimViewerEventLoop("Hover", "Hover", 1.5f),
                new AnimViewerEventSimple("Attack", "Attack_Special", 1f).SetCasterAfter(CASTER.HURT_MELEE, 0.5f), new AnimViewerEventReset()),
        };
        viewer.entities[1].skipBase = true;
        viewer.placeHolderMelee = Entity(root, "PlaceholderMelee", new AnimViewerEventSimple("Attack Melee", "Attack_Melee", 0.5f));
        viewer.placeHolderRange = Entity(root, "PlaceholderRange", new AnimViewerEventSimple("Attack Range", "Attack_Range", 1.5f));
        Blank.Fill(viewer, root);
    }

    static AnimViewerEntity Entity(GameObject parent, string name, params AnimViewerEvent[] specialEvents)
    {
        var entity = Blank.Child(parent, name).AddComponent<AnimViewerEntity>();
        entity.entityName = name;
        entity.node = Blank.Child(entity.gameObject, "Model").AddComponent<Node>();
        entity.animator = entity.node.gameObject.AddComponent<Animator>();
        entity.specialEvents.AddRange(specialEvents);
        return entity;
    }

    /// <summary>
    /// PropsViewer with its screenshot renderer, three blank props in two categories, two rendering cameras under
    /// the object named CameraContainer, and its UI: labels, zoom and camera height sliders and input fields, a button a handler.
    /// </summary>
    static void PropsViewer()
    {
        var root = new GameObject("PropsViewer");
        var viewer = root.AddComponent<Viewer>();
        root.AddComponent<ScreenshotRenderer>();
        viewer.genericPrefabs = new List<GameObject> { Host.Prefab("PR_00_Crate"), Host.Prefab("PR_00_Pillar") };
        viewer.ekropisPrefabs = new List<GameObject> { Host.Prefab("PR_01_Wall") };
        viewer.renderingCamerasContainer = Blank.Child(new GameObject("CameraContainer"), "RenderingCameras");
        viewer.renderingCameras = new List<Camera> { RenderingCamera(viewer, "Front"), RenderingCamera(viewer, "Side") };
        var ui = new GameObject("UI");
        Blank.Fill(viewer, ui);
        viewer.sliderZoom.maxValue = 100;
        viewer.sliderZoom.onValueChanged.AddListener(value => viewer.OnValueChangeZoom());
        viewer.sliderCameraHeight.maxValue = 20;
        viewer.sliderCameraHeight.onValueChanged.AddListener(value => viewer.OnValueChangeCameraHeight());
        // The zoom and camera height typed in their fields.
        viewer.inputFieldZoom.onEndEdit.AddListener(viewer.OnEndEditZoom);
        viewer.inputFieldCameraHeight.onEndEdit.AddListener(viewer.OnEndEditCameraHeight);
        foreach (var handler in typeof(Viewer).GetMethods().Where(m => m.Name.StartsWith("OnClickBtn")))
            Blank.Child(ui, handler.Name.Substring("OnClickBtn".Length)).AddComponent<Button>().onClick.AddListener(() => handler.Invoke(viewer, null));
    }

    static Camera RenderingCamera(Viewer viewer, string name) => Blank.Child(viewer.renderingCamerasContainer, name).AddComponent<Camera>();

    /// <summary>Starts the tool scene of that name instead of Initialize, uses it, prints what it does and ends.</summary>
    public static int Run(string scene)
    {
        Register();
        SceneManager.sceneLoaded += (s, mode) => Console.WriteLine($"host: frame {Time.frameCount}: scene {s.name} loaded ({mode})");
        switch (scene)
        {
            case "AnimationViewer": return RunAnimationViewer();
            case "PropsViewer": return RunPropsViewer();
        }
        Console.WriteLine($"host: no tool scene {scene} (AnimationViewer, PropsViewer)");
        return 2;
    }

    /// <summary>Plays every entity's events in turn and prints each entity and animation shown.</summary>
    static int RunAnimationViewer()
    {
        SceneManager.LoadScene("AnimationViewer");
        Host.Step();
        var viewer = UnityEngine.Object.FindObjectOfType<AnimViewer>();
        int endedAt = -1;
        viewer.entities[viewer.entities.Count - 1].OnEnd += () => endedAt = Time.frameCount;
        var watched = new (string what, Func<string> value)[]
        {
            ("entity", () => viewer.entityNameUI.text),
            ("animation", () => viewer.animationNameUI.text),
            ("melee placeholder shown", () => viewer.placeHolderMelee.gameObject.activeSelf.ToString()),
            ("range placeholder shown", () => viewer.placeHolderRange.gameObject.activeSelf.ToString()),
        };
        var last = watched.Select(w => w.value()).ToArray();
        // The last animation name shows a quarter second after it starts: a few frames more after the end.
        while (Time.frameCount < MaxFrames && (endedAt < 0 || Time.frameCount < endedAt + 30))
        {
            Host.Step();
            for (int i = 0; i < watched.Length; i++)
                if (watched[i].value() != last[i])
                    Console.WriteLine($"host: frame {Time.frameCount}: {watched[i].what}: {last[i] = watched[i].value()}");
        }
        bool ended = endedAt >= 0;
        Console.WriteLine(ended
            ? $"host: the last entity ended at frame {endedAt}; stopped at frame {Time.frameCount}"
            : $"host: the entities did not end in {Time.frameCount} frames");
        return ended ? 0 : 1;
    }

    /// <summary>
    /// Browses the props (arrow key, next category), zooms, raises the cameras, then exports the screenshots and the
    /// approval sheet into PropsApproval beside the program, whose category folders it makes first.
    /// </summary>
    static int RunPropsViewer()
    {
        SceneManager.LoadScene("PropsViewer");
        Steps(2);
        var viewer = UnityEngine.Object.FindObjectOfType<Viewer>();
        Action<string> shown = what => Console.WriteLine($"host: frame {Time.frameCount}: {what}: category {viewer.labelProps.text}, prop {viewer.labelVariants.text}, cameras at "
            + string.Join(" ", viewer.renderingCameras.Select(c => c.transform.localPosition)));
        shown("start");
        Host.SetKey(KeyCode.RightArrow, true);
        Steps(1);
        Host.SetKey(KeyCode.RightArrow, false);
        Steps(2);
        shown("right arrow");
        Click("PropsNext");
        Steps(2);
        shown("next category");
        viewer.sliderZoom.value = 30;
        shown("zoom 30");
        viewer.sliderCameraHeight.value = 5;
        Console.WriteLine($"host: frame {Time.frameCount}: camera height 5: CameraContainer at {GameObject.Find("CameraContainer").transform.localPosition}");

        var approval = Path.GetFullPath(Path.Combine(Application.dataPath, "..", "PropsApproval"));
        foreach (var category in new[] { "Generic", "Ekropis" }) Directory.CreateDirectory(Path.Combine(approval, category));
        var sheet = Path.Combine(approval, "Props.csv");
        var before = File.Exists(sheet) ? File.GetLastWriteTimeUtc(sheet) : DateTime.MinValue;
        Click("Export");
        int frames = 0;
        while (frames++ < MaxFrames && !(File.Exists(sheet) && File.GetLastWriteTimeUtc(sheet) > before)) Host.Step();
        if (frames > MaxFrames)
        {
            Console.WriteLine($"host: no approval sheet written in {Time.frameCount} frames");
            return 1;
        }
        Console.WriteLine($"host: frame {Time.frameCount}: exported into {approval}:");
        foreach (var file in Directory.GetFiles(approval, "*.png", SearchOption.AllDirectories).OrderBy(f => f))
            Console.WriteLine($"host:   {Path.GetRelativePath(approval, file)} ({new FileInfo(file).Length} bytes)");
        foreach (var line in File.ReadAllLines(sheet)) Console.WriteLine("host:   Props.csv: " + line);
        return 0;
    }

    static void Steps(int frames)
    {
        for (int i = 0; i < frames; i++) Host.Step();
    }

    static void Click(string button) =>
        GameObject.Find("UI").transform.Find(button).GetComponent<Button>().OnPointerClick(
            new UnityEngine.EventSystems.PointerEventData(null) { button = UnityEngine.EventSystems.PointerEventData.InputButton.Left });
}
