// Stand-in for I2 Localization's I2.Loc.GoogleLanguages (not the library): language codes of the names the
// game sets, and the plural rule of a language code (CLDR cardinal rules for those languages). The plural
// type enum is declared by the game's scripts (src/I2/Loc), so it is returned as System.Enum.
using System;
using System.Collections.Generic;

namespace I2.Loc
{
    public static class GoogleLanguages
    {
        private static readonly Dictionary<string, string> codes = new Dictionary<string, string>
        {
            { "English", "en" }, { "French", "fr" }, { "German", "de" }, { "Spanish", "es" },
            { "Russian", "ru" }, { "Chinese (Simplified)", "zh-CN" }, { "Chinese (Traditional)", "zh-TW" },
            { "Italian", "it" }, { "Polish", "pl" }, { "Portuguese (Brazil)", "pt-BR" }, { "Japanese", "ja" }, { "Korean", "ko" }
        };

        public static string GetLanguageCode(string Filter, bool ShowWarnings = false)
        {
            string code;
            return Filter != null && codes.TryGetValue(Filter, out code) ? code : string.Empty;
        }

        /// <summary>Zero, One, Two, Few, Many or Plural, as a value of the game's I2.Loc.ePluralType.</summary>
        public static Enum GetPluralType(string langCode, int n)
        {
            var form = GetPluralForm(langCode, n);
            return VendorStandIns.GameAssemblyTypes.EnumValue("I2.Loc.ePluralType", form.ToString(), form);
        }

        private enum PluralForm { Zero, One, Two, Few, Many, Plural }

        private static PluralForm GetPluralForm(string langCode, int n)
        {
            string lang = string.IsNullOrEmpty(langCode) ? "en" : langCode.Split('-')[0].ToLowerInvariant();
            switch (lang)
            {
                case "zh": case "ja": case "ko":
                    return PluralForm.Plural;
                case "fr": case "pt":
                    return n == 0 || n == 1 ? PluralForm.One : PluralForm.Plural;
                case "ru": case "uk": case "pl":
                    if (n % 10 == 1 && n % 100 != 11) return lang == "pl" && n != 1 ? PluralForm.Many : PluralForm.One;
                    if (n % 10 >= 2 && n % 10 <= 4 && (n % 100 < 12 || n % 100 > 14)) return PluralForm.Few;
                    return PluralForm.Many;
                default:
                    return n == 1 ? PluralForm.One : PluralForm.Plural;
            }
        }
    }
}
