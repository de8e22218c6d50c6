/*
 * Tests that localized text comes out right from the running game. They check a save row shown
 * under a French system culture, a global color parameter filled into a format string, and the
 * plural form picked for each language. Tests that change the process culture or the localization
 * language put them back in finally blocks, so later tests start from English and the earlier
 * culture.
 */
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
    public void On_a_French_system_a_save_is_listed_with_the_French_date_format_and_default_name()
    {
        Game.Reset();
        var culture = CultureInfo.CurrentCulture;
        var uiCulture = CultureInfo.CurrentUICulture;
        // Both cultures are set before the menu loads, because the next assertion expects the
        // language to follow from this culture.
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
            // The expected row is built from the save's own date and its index plus one, so a save
            // with index 0 reads "Sauvegarde 1".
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
        // The {[G_COLOR_HEALTH]} token should become the health color's RGBA hex, and {0} the
        // argument 12.
        Assert.Equal("<color=#" + ColorUtility.ToHtmlStringRGBA(ColorConstant.health) + ">12</color>",
            I2LocalizationManager.Format("<color=#{[G_COLOR_HEALTH]}>{0}</color>", 12));
    }

    [Fact]
    public void A_count_picks_its_plural_form_by_the_rules_of_the_current_language()
    {
        const string text = "[i2p_One]{0} one[i2p_Few]{0} few[i2p_Many]{0} many[i2p_Plural]{0} other";
        try
        {
            LocalizationManager.CurrentLanguage = "English";
            // In English, 0 and 2 take the other form and only 1 takes the one form.
            Assert.Equal(new[] { "0 other", "1 one", "2 other" }, new[] { 0, 1, 2 }.Select(n => I2LocalizationManager.Format(text, n)));
            LocalizationManager.CurrentLanguage = "French";
            // French differs from English at 0, which takes the one form.
            Assert.Equal(new[] { "0 one", "1 one", "2 other" }, new[] { 0, 1, 2 }.Select(n => I2LocalizationManager.Format(text, n)));
            LocalizationManager.CurrentLanguage = "Russian";
            // The Russian forms go by the last digits: 1 and 21 take one, 3 and 22 take few, and 5
            // takes many. 11 also takes many, even though it ends in 1.
            Assert.Equal(new[] { "1 one", "3 few", "5 many", "11 many", "21 one", "22 few" },
                new[] { 1, 3, 5, 11, 21, 22 }.Select(n => I2LocalizationManager.Format(text, n)));
        }
        finally
        {
            LocalizationManager.CurrentLanguage = "English";
        }
    }
}
