/*
 * Runs the hub's bug report window end to end. A local report server receives the post, and the
 * test checks the message and the names of the zipped files. After the server is disposed, the
 * same send is repeated and the failure panel is expected. The base URL environment variable is
 * set only for the first send and cleared at the end.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Mechanicus.ArkMechanicus.Libraries;
using ReportServerStandIn;
using TMPro;
using UnityEngine;
using Xunit;

public class ReportTests
{
    [Fact]
    public void In_the_hub_a_bug_report_is_posted_with_its_message_and_files_and_a_refused_one_shows_the_failure()
    {
        Game.Reset();
        HubTests.ToHub();
        var window = GameObject.Find("Config").GetComponentInChildren<UIReportBug>();
        var container = (GameObject)Blank.Get(window, "container");
        Game.Click(window.transform.Find("BtnReport"));
        Assert.True(Game.StepUntil(() => container.activeSelf));
        ((TMP_InputField)Blank.Get(window, "txtMessage")).text = "The servitor walked through a wall";

        using (var server = new ReportServer())
        {
            // The URL is set before Send, so the report goes to this local server.
            Environment.SetEnvironmentVariable("UNITY_WEBREQUEST_BASEURL", server.BaseUrl);
            Game.Click(container.transform.Find("BtnSend"));
            Assert.True(Shown(window, "containerSuccess"));
            var report = Assert.Single(server.Reports);
            Assert.Equal("The servitor walked through a wall", Encoding.UTF8.GetString(report["message"]));
            using var zip = new ZipArchive(new MemoryStream(report["zip"]));
            // Subset allows the zip to hold more files; only these three names are required.
            Assert.Subset(zip.Entries.Select(e => e.FullName).ToHashSet(), new[] { "ReportScreenshot.png", "DefaultInfo.txt", "SaveDataBase.txt" }.ToHashSet());
            // The console's command files are written in its Logs folder.
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Logs", "DefaultInfo.txt")));
        }

        // Nothing listens there any more.
        Game.Click(container.transform.Find("BtnClose"));
        Game.Click(window.transform.Find("BtnReport"));
        Assert.True(Game.StepUntil(() => container.activeSelf));
        // The server is disposed by now, so this send is expected to fail.
        Game.Click(container.transform.Find("BtnSend"));
        Assert.True(Shown(window, "containerFail"));
        Environment.SetEnvironmentVariable("UNITY_WEBREQUEST_BASEURL", null);
        Game.NothingThrown();
    }

    /// <summary>Steps frames, giving the request real time, until the window shows that panel.</summary>
    static bool Shown(UIReportBug window, string panel) =>
        Game.StepUntil(() => { System.Threading.Thread.Sleep(5); return ((GameObject)Blank.Get(window, panel)).activeSelf; }, 600);
}
