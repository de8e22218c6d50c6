using System;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Cutscenes;
using Mechanicus.Data.Libraries;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The intro (scene 01_Intro): IntroSequence and the clips it chains, and the messages of the two dialogues it plays.
/// </summary>
public static class IntroScenes
{
    /// <summary>One message in each dialogue the intro plays (the Config scene's StoryLibrary).</summary>
    public static void Dialogues(StoryLibrary story)
    {
        story.introDialogFaustiniusReditus.messages.Add(new StoryManager.StoryMessage { name = "Faustinius", text = "The ship wakes." });
        story.introDialogIntroduiceCharacters.messages.Add(new StoryManager.StoryMessage { name = "Thesak", text = "The crew gathers." });
    }

    /// <summary>
    /// IntroSequence with its UI camera and its seven clips: the opening texts, the time-passing captions, the two
    /// dialogues (a StoryManager whose continue button calls Validate), the warp travel with its 17 log panels and
    /// the warp exit. Each fader fades one graphic.
    /// </summary>
    public static void Intro()
    {
        var root = new GameObject("IntroSequence");
        var sequence = root.AddComponent<IntroSequence>();
        sequence.uiCamera = Blank.Child(root, "UICamera").AddComponent<Camera>();
        sequence.uiCamera.gameObject.AddComponent<AmplifyBloom.AmplifyBloomEffect>();

        var texts = Clip(sequence, typeof(IntroWarhammerText1), "warhammerText");
        foreach (var name in new[] { "w40kIntro1", "w40kIntro2", "w40kIntro3" })
        {
            var intro = Blank.Child(texts.gameObject, name).AddComponent<IntroductionText>();
            var text = Blank.Child(intro.gameObject, "introText").AddComponent<TMPro.TextMeshProUGUI>();
            intro.introText = text.gameObject.AddComponent<UIProgressiveFadingText>();
            intro.fader = Fader(intro.gameObject, text);
            Blank.Set(texts, name, intro);
        }

        foreach (var (type, field) in new[] { (typeof(IntroTimePassingFirstTime), "timePassingFirstTime"), (typeof(IntroTimePassing), "timePassing") })
        {
            var clip = Clip(sequence, type, field);
            var caption = Blank.Child(clip.gameObject, "txtTimePassing").AddComponent<TMPro.TextMeshProUGUI>();
            Blank.Set(clip, "txtTimePassing", caption);
            Blank.Set(clip, "fadeTimePassing", Fader(clip.gameObject, caption));
        }

        Dialogue(Clip(sequence, typeof(IntroDialogFaustiniusReditus), "dialogFaustiniusReditus"));
        var characters = (IntroDialogIntroduiceCharacters)Clip(sequence, typeof(IntroDialogIntroduiceCharacters), "dialogIntroduiceCharacters");
        Dialogue(characters);
        // The planet's renderer carries its material in the scene.
        var planet = Blank.Child(characters.gameObject, "planetUI").AddComponent<MeshRenderer>();
        planet.sharedMaterial = new Material((Shader)null) { name = "planetUI" };
        Blank.Set(characters, "planetUI", planet);

        var warp = Clip(sequence, typeof(IntroTravelWarp), "travelWarp");
        var logs = Blank.Child(warp.gameObject, "logsContainer");
        var panels = new List<Transform>();
        for (int i = 0; i < 17; i++)
        {
            var log = Blank.Child(logs, "log" + i);
            Blank.Child(log, "Text").AddComponent<Text>();
            log.AddComponent<IntroTravelWarpLog>();
            panels.Add(log.transform);
        }
        Blank.Set(warp, "trLogContainers", panels);
        Blank.Set(warp, "logsContainer", logs);

        Clip(sequence, typeof(IntroLeaveWarp), "leaveWarp");
        foreach (var c in root.GetComponentsInChildren<MonoBehaviour>(true)) Blank.Fill(c, c.gameObject);
    }

    static Component Clip(IntroSequence sequence, Type type, string field)
    {
        var clip = Blank.Child(sequence.gameObject, type.Name).AddComponent(type);
        Blank.Set(sequence, field, clip);
        return clip;
    }

    static UIFadeEffect Fader(GameObject owner, Graphic target)
    {
        var fader = Blank.Child(owner, "fader").AddComponent<UIFadeEffect>();
        fader.targets = new List<Graphic> { target };
        return fader;
    }

    /// <summary>A dialogue clip's StoryManager: its message shows in a UIArkMechProgressiveTextMeshPro; its sentence config.</summary>
    static void Dialogue(Component clip)
    {
        var story = Blank.Child(clip.gameObject, "StoryManager").AddComponent<StoryManager>();
        var message = Blank.Child(story.gameObject, "UIStoryMessage").AddComponent<UIStoryMessage>();
        message.text = Blank.Child(message.gameObject, "text").AddComponent<UIArkMechProgressiveTextMeshPro>();
        var next = Blank.Child(story.gameObject, "btnContinue").AddComponent<Button>();
        next.onClick.AddListener(story.Validate);
        Blank.Set(story, "uiStoryMessage", message);
        Blank.Set(story, "btnContinue", next);
        Blank.Set(story, "config", Scenes.SentenceConfig());
        Blank.Set(clip, "storyManager", story);
    }
}
