using I2.Loc;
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
}
