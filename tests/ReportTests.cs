using System;
using System.Text;
using Mechanicus.ArkMechanicus.Libraries;
using ReportServerStandIn;
using TMPro;
using UnityEngine;
using Xunit;

public class ReportTests
{
    [Fact]
    public void A_bug_report_is_posted_with_its_message_and_files_and_a_refused_one_shows_the_failure()
    {
        Game.Reset();
        var root = new GameObject("UIReportBug");
        root.SetActive(false);
        var window = root.AddComponent<UIReportBug>();
        Blank.Fill(window, root);
        root.SetActive(true);
        window.Open();
        Game.Steps(2);
        ((TMP_InputField)Blank.Get(window, "txtMessage")).text = "The servitor walked through a wall";

        using (var server = new ReportServer())
        {
            Environment.SetEnvironmentVariable("UNITY_WEBREQUEST_BASEURL", server.BaseUrl);
            window.SendReport();
            Assert.True(Shown(window, "containerSuccess"));
            var report = Assert.Single(server.Reports);
            Assert.Equal("The servitor walked through a wall", Encoding.UTF8.GetString(report["message"]));
            Assert.True(report["zip"].Length > 0);
        }

        // Nothing listens there any more.
        window.SendReport();
        Assert.True(Shown(window, "containerFail"));
        Environment.SetEnvironmentVariable("UNITY_WEBREQUEST_BASEURL", null);
    }

    /// <summary>Steps frames, giving the request real time, until the window shows that panel.</summary>
    static bool Shown(UIReportBug window, string panel) =>
        Game.StepUntil(() => { System.Threading.Thread.Sleep(5); return ((GameObject)Blank.Get(window, panel)).activeSelf; }, 600);
}
