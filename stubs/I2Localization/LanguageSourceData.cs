// Stand-in for I2 Localization's I2.Loc.LanguageSourceData / TermData (not the library): a table of terms
// with one translation per language, as LocalizationManager looks terms up in it; filled from a CSV table.
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic.FileIO;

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

        /// <summary>
        /// Adds the terms of a CSV table: a header row "Key" then one language name a column, then one row a term with
        /// its translation in each language (the language codes are those GoogleLanguages gives the names).
        /// </summary>
        public void ImportCSV(string csv)
        {
            using (var parser = new TextFieldParser(new StringReader(csv)) { HasFieldsEnclosedInQuotes = true, TrimWhiteSpace = false })
            {
                parser.SetDelimiters(",");
                if (parser.EndOfData) return;
                var header = parser.ReadFields();
                var indices = new int[header.Length];
                for (int column = 1; column < header.Length; column++)
                {
                    AddLanguage(header[column], GoogleLanguages.GetLanguageCode(header[column]));
                    indices[column] = GetLanguageIndex(header[column]);
                }
                while (!parser.EndOfData)
                {
                    var row = parser.ReadFields();
                    var term = AddTerm(row[0]);
                    for (int column = 1; column < row.Length && column < header.Length; column++)
                        term.Languages[indices[column]] = row[column];
                }
            }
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
