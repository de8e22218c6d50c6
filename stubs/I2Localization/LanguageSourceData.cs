// Stand-in for I2 Localization's I2.Loc.LanguageSourceData / TermData (not the library): a table of terms
// with one translation per language, as LocalizationManager looks terms up in it.
using System.Collections.Generic;

namespace I2.Loc
{
    public class LanguageData
    {
        public string Name;
        public string Code;
    }

    public class TermData
    {
        public string Term;
        public string[] Languages = new string[0];

        public string GetTranslation(int idx)
        {
            return idx >= 0 && idx < Languages.Length ? Languages[idx] : null;
        }
    }

    public class LanguageSourceData
    {
        public List<LanguageData> mLanguages = new List<LanguageData>();
        public List<TermData> mTerms = new List<TermData>();

        public int GetLanguageIndex(string language)
        {
            return mLanguages.FindIndex(l => l.Name == language);
        }

        public void AddLanguage(string languageName, string languageCode)
        {
            if (GetLanguageIndex(languageName) >= 0) return;
            mLanguages.Add(new LanguageData { Name = languageName, Code = languageCode });
            foreach (var term in mTerms) System.Array.Resize(ref term.Languages, mLanguages.Count);
        }

        public TermData GetTermData(string term)
        {
            return mTerms.Find(t => t.Term == term);
        }

        public TermData AddTerm(string term)
        {
            var data = GetTermData(term);
            if (data == null)
            {
                data = new TermData { Term = term, Languages = new string[mLanguages.Count] };
                mTerms.Add(data);
            }
            return data;
        }

        /// <summary>An empty translation counts as missing.</summary>
        public bool TryGetTranslation(string term, out string Translation, string overrideLanguage = null)
        {
            Translation = null;
            var data = GetTermData(term);
            if (data == null) return false;
            Translation = data.GetTranslation(GetLanguageIndex(overrideLanguage ?? LocalizationManager.CurrentLanguage));
            return !string.IsNullOrEmpty(Translation);
        }
    }
}
