/*
 * Runs the two tool scenes. Start resets, registers the tool scenes, loads one and steps two
 * frames before finding the scene's main component. The animation viewer test records each change
 * of the shown animation until the second entity's end event, then checks the whole sequence. The
 * props viewer test presses keys, edits the zoom, clicks buttons and exports, then checks the CSV
 * and images written.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AnimationViewer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

public class ToolTests
{
    static T Start<T>(string scene) where T : Object
    {
        Game.Reset();
        ToolScenes.Register();
        SceneManager.LoadScene(scene);
        // LoadScene completes on a later frame, so stepping first lets FindObjectOfType see the
        // scene's objects.
        Game.Steps(2);
        return Object.FindObjectOfType<T>();
    }

    [Fact]
    public void The_animation_viewer_plays_each_entitys_events_in_order()
    {
        var viewer = Start<AnimViewer>("AnimationViewer");
        // The ": " seed gives shown a last entry to compare with on the first frame; Skip(1) drops
        // it later.
        var shown = new List<string> { ": " };
        bool ended = false;
        viewer.entities[1].OnEnd += () => ended = true;
        Assert.True(Game.StepUntil(() =>
        {
            // An entry is added only when the animation label changes. A name repeated over many
            // frames counts once, while "Reset" still appears several times between other names.
            if (!shown.Last().EndsWith(": " + viewer.animationNameUI.text)) shown.Add(viewer.entityNameUI.text + ": " + viewer.animationNameUI.text);
            return ended;
        }, 60 * 60));
        Assert.Equal(new[] { "Idle", "Walk", "Hurt Melee", "Hurt Melee Death", "Reset", "Hurt Range", "Hurt Range Death", "Reset",
                "Pushback", "Reset", "Pushback Death", "Reanimate", "Reset" }.Select(a => "Servitor: " + a)
            .Concat(new[] { "Destroyer: Hover", "Destroyer: Attack" }),
            shown.Skip(1));
        Assert.False(viewer.placeHolderMelee.gameObject.activeSelf);
        Game.NothingThrown();
    }

    [Fact]
    public void The_props_viewer_browses_a_category_and_exports_its_approval_sheet()
    {
        var viewer = Start<PropsViewer.PropsViewer>("PropsViewer");
        Assert.Equal("Generic", viewer.labelProps.text);
        Host.SetKey(KeyCode.RightArrow, true);
        Game.Steps(1);
        Host.SetKey(KeyCode.RightArrow, false);
        Game.Steps(1);
        // One RightArrow press, down then up over two frames, moves to the second of the two
        // Generic variants.
        Assert.Equal("PR_00_Pillar (2 / 2)", viewer.labelVariants.text);
        Assert.Equal(new[] { "PR_00_Pillar(Clone)" }, viewer.transform.Cast<Transform>().Select(t => t.name));
        // A zoom typed in its field: the rendering cameras stand that far back.
        viewer.inputFieldZoom.text = "40";
        viewer.inputFieldZoom.onEndEdit.Invoke(viewer.inputFieldZoom.text);
        // A zoom of 40 puts every rendering camera 40 units back on z.
        Assert.All(viewer.renderingCameras, c => Assert.Equal(new Vector3(0, 0, -40), c.transform.localPosition));
        // An empty category: its next buttons show no variant.
        foreach (var button in new[] { "PropsNext", "PropsNext", "VariantsNext", "VariantsNext10", "VariantsNext100" })
            Game.Click(GameObject.Find("UI").transform.Find(button));
        Assert.Equal("Agrolekh", viewer.labelProps.text);
        Assert.Equal(string.Empty, viewer.labelVariants.text);
        Game.NothingThrown();

        var approval = Path.GetFullPath(Path.Combine(Application.dataPath, "..", "PropsApproval"));
        // Old output is deleted so earlier files can't satisfy the checks; the category folders
        // are made before export writes images into them.
        if (Directory.Exists(approval)) Directory.Delete(approval, true);
        foreach (var category in new[] { "Generic", "Ekropis" }) Directory.CreateDirectory(Path.Combine(approval, category));
        Game.Click(GameObject.Find("UI").transform.Find("Export"));
        Assert.True(Game.StepUntil(() => File.Exists(Path.Combine(approval, "Props.csv"))));
        // Each prop gets one row with its category and an empty Approved column, Generic props
        // before the Ekropis one.
        Assert.Equal(new[] { "Name,Category,Approved", "PR_00_Crate,Generic,", "PR_00_Pillar,Generic,", "PR_01_Wall,Ekropis," },
            File.ReadAllLines(Path.Combine(approval, "Props.csv")));
        Assert.True(File.Exists(Path.Combine(approval, "Generic", "PR_00_Crate.png")));
        Assert.True(File.Exists(Path.Combine(approval, "Ekropis", "PR_01_Wall.png")));
        Game.NothingThrown();
    }
}
