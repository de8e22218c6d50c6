/*
 * Translates an ILocalizable. It looks up the term, replaces each "{[Name]}" placeholder with its
 * parameter value, picks the plural section from ValueUseForPlural, then applies I2's localization
 * parameters. A term with no translation comes back unchanged.
 */
using UnityEngine;
using I2.Loc;

namespace ZenveVik.I2Localization
{
    public static class ILocalizableExtensions
    {
        public static string Translate(this ILocalizable localizable)
        {
            var term = localizable.GetTerm();

            var text = LocalizationManager.GetTranslation(term);

            if (text == null)
            {
                return term;
            }

            foreach (var param in localizable.GetParams())
            {
                // With Name "count" and Value "3", "{[count]} left" becomes "3 left".
                text = text.Replace("{[" + param.Name + "]}", param.Value);
            }

            I2LocalizationPlural.ApplyPlural(ref text, localizable.ValueUseForPlural);

            LocalizationManager.ApplyLocalizationParams(ref text);

            return text;
        }
    }
}
