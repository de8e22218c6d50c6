using System.Globalization;
using System.Linq;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using UnityEngine;
using Xunit;

public class LocalizationTests
{
    [Fact]
    public void A_term_is_read_in_the_current_language_and_an_unknown_one_comes_back_as_itself()
    {
        var source = new LanguageSourceData();
        source.AddLanguage("English", "en");
        source.AddLanguage("French", "fr");
        source.AddTerm("Achievements/Achievement_Desc_1").Languages = new[] { "Win a battle", "Gagner une bataille" };
        LocalizationManager.Sources.Add(source);
        try
        {
            LocalizationManager.CurrentLanguage = "French";
            Assert.Equal("Gagner une bataille", ScriptLocalization.Achievements.Achievement_Desc_1);
            LocalizationManager.CurrentLanguage = "English";
            Assert.Equal("Win a battle", ScriptLocalization.Achievements.Achievement_Desc_1);
            Assert.Equal("Achievements/Achievement_Desc_10", ScriptLocalization.Achievements.Achievement_Desc_10);
        }
        finally
        {
            LocalizationManager.Sources.Remove(source);
        }
    }

    [Fact]
    public void On_a_French_system_a_save_is_listed_with_the_French_date_format_and_default_name()
    {
        Game.Reset();
        var culture = CultureInfo.CurrentCulture;
        var uiCulture = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
        try
        {
            Game.ToMainMenu();
            Assert.Equal("French", LocalizationManager.CurrentLanguage);
            SaveManager.New();
            SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL);
            var save = SaveManager.Get();
            Game.Click("Load");
            Game.Steps(30);

            var window = MainMenu.instance.windowManager.GetWindow<UIWindowLoadGame>();
            var row = ((Transform)Blank.Get(window, "containerItems")).GetComponentInChildren<UIWindowLoadGameItem>();
            Assert.Equal(save.data.dateUpdated.ToString("dd/MM/yyyy HH:mm") + " | Sauvegarde " + (save.data.index + 1),
                ((TMPro.TextMeshProUGUI)Blank.Get(row, "txtLine1")).text);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            LocalizationManager.CurrentLanguage = "English";
        }
    }

    [Fact]
    public void The_config_scene_gives_the_global_parameters_of_a_text()
    {
        Game.Reset();
        Game.ToMainMenu();
        Assert.Equal("<color=#" + ColorUtility.ToHtmlStringRGBA(ColorConstant.health) + ">12</color>",
            I2LocalizationManager.Format("<color=#{[G_COLOR_HEALTH]}>{0}</color>", 12));
    }

    [Fact]
    public void Each_language_the_start_can_choose_names_a_save_and_formats_its_date()
    {
        var date = new System.DateTime(2026, 3, 14, 15, 9, 0);
        try
        {
            foreach (var language in new[] { "English", "French", "German", "Spanish", "Chinese (Simplified)", "Russian" })
            {
                LocalizationManager.CurrentLanguage = language;
                var format = ScriptLocalization.Game.SaveStateDateFormat;
                var shown = I2LocalizationManager.Format("{0:" + format + "}", date);
                Assert.Equal(date, System.DateTime.ParseExact(shown, format, CultureInfo.CurrentCulture));
                Assert.Contains("7", I2LocalizationManager.Format(ScriptLocalization.Game.SaveStateDefaultName, 7));
                Assert.NotEqual("Game/SaveStateDefaultName", ScriptLocalization.Game.SaveStateDefaultName);
            }
        }
        finally
        {
            LocalizationManager.CurrentLanguage = "English";
        }
    }

    [Fact]
    public void A_count_picks_its_plural_form_by_the_rules_of_the_current_language()
    {
        const string text = "[i2p_One]{0} one[i2p_Few]{0} few[i2p_Many]{0} many[i2p_Plural]{0} other";
        try
        {
            LocalizationManager.CurrentLanguage = "English";
            Assert.Equal(new[] { "0 other", "1 one", "2 other" }, new[] { 0, 1, 2 }.Select(n => I2LocalizationManager.Format(text, n)));
            LocalizationManager.CurrentLanguage = "French";
            Assert.Equal(new[] { "0 one", "1 one", "2 other" }, new[] { 0, 1, 2 }.Select(n => I2LocalizationManager.Format(text, n)));
            LocalizationManager.CurrentLanguage = "Russian";
            Assert.Equal(new[] { "1 one", "3 few", "5 many", "11 many", "21 one", "22 few" },
                new[] { 1, 3, 5, 11, 21, 22 }.Select(n => I2LocalizationManager.Format(text, n)));
        }
        finally
        {
            LocalizationManager.CurrentLanguage = "English";
        }
    }
}
