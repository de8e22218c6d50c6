// Stand-in for I2 Localization's I2.Loc.LocalizationManager (not the library): the current language and
// term lookup over the language sources it holds; an unknown term comes back as the term itself. The game's global
// source is the resource "I2Languages", read the first time a language is set or a term looked up.
using System.Collections.Generic;
using System.Text;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        private static string currentLanguage = "English";
        private static string currentLanguageCode = "en";
        private static bool globalSourceLoaded;

        /// <summary>The language sources terms are looked up in, first match wins.</summary>
        public static List<LanguageSourceData> Sources = new List<LanguageSourceData>();

        /// <summary>
        /// Answer the {[NAME]} parameters of a translation: each is an I2.Loc.ILocalizationParamsManager, an
        /// interface the game's scripts declare (so it is held as object here and called by name).
        /// </summary>
        public static List<object> ParamManagers = new List<object>();

        /// <summary>Setting the language also sets its code (from the sources, else from GoogleLanguages).</summary>
        public static string CurrentLanguage
        {
            get { return currentLanguage; }
            set
            {
                LoadGlobalSource();
                currentLanguage = value;
                string code = null;
                foreach (var source in Sources)
                {
                    int index = source.GetLanguageIndex(value);
                    if (index >= 0) { code = source.mLanguages[index].Code; break; }
                }
                currentLanguageCode = code ?? GoogleLanguages.GetLanguageCode(value);
            }
        }

        public static string CurrentLanguageCode { get { return currentLanguageCode; } }

        public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, UnityEngine.GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            string translation;
            if (!TryGetTranslation(Term, out translation, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot, overrideLanguage))
            {
                return Term;
            }
            return translation;
        }

        public static bool TryGetTranslation(string Term, out string Translation, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, UnityEngine.GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            Translation = null;
            if (string.IsNullOrEmpty(Term)) return false;
            LoadGlobalSource();
            foreach (var source in Sources)
            {
                if (source.TryGetTranslation(Term, out Translation, overrideLanguage ?? currentLanguage))
                {
                    if (applyParameters) ApplyLocalizationParams(ref Translation);
                    return true;
                }
            }
            return false;
        }

        /// <summary>Adds the global source, a CSV table in the resource "I2Languages" (see LanguageSourceData.ImportCSV), once.</summary>
        private static void LoadGlobalSource()
        {
            if (globalSourceLoaded) return;
            globalSourceLoaded = true;
            var asset = UnityEngine.Resources.Load<UnityEngine.TextAsset>("I2Languages");
            if (asset == null) return;
            var source = new LanguageSourceData();
            source.ImportCSV(asset.text);
            Sources.Add(source);
        }

        /// <summary>Replaces each {[NAME]} with the first non-null value a parameter manager gives; others stay.</summary>
        public static void ApplyLocalizationParams(ref string translation, bool allowLocalizedParameters = true)
        {
            if (translation == null) return;
            var result = new StringBuilder();
            int index = 0;
            while (index < translation.Length)
            {
                int start = translation.IndexOf("{[", index, System.StringComparison.Ordinal);
                int end = start < 0 ? -1 : translation.IndexOf("]}", start + 2, System.StringComparison.Ordinal);
                if (end < 0)
                {
                    result.Append(translation, index, translation.Length - index);
                    break;
                }
                result.Append(translation, index, start - index);
                string param = translation.Substring(start + 2, end - start - 2);
                string value = null;
                foreach (var manager in ParamManagers)
                {
                    value = (string)VendorStandIns.GameAssemblyTypes.CallInterface(manager, "I2.Loc.ILocalizationParamsManager", "GetParameterValue", param);
                    if (value != null) break;
                }
                result.Append(value ?? translation.Substring(start, end + 2 - start));
                index = end + 2;
            }
            translation = result.ToString();
        }

        /// <summary>Relocalizes the scene's localized objects; nothing is drawn here, so there is nothing to redo.</summary>
        public static void LocalizeAll(bool Force = false)
        {
        }
    }
}
