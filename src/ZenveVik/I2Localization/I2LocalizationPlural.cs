/*
 * Cuts a translation down to the section for one plural form. Sections open with tags built from
 * "[i2p_" plus a plural type plus "]". The type comes from GoogleLanguages for the current
 * language and the parsed number, and a section runs to the next tag or the end.
 */
using System;
using I2.Loc;

namespace ZenveVik.I2Localization
{
    public static class I2LocalizationPlural
    {
        private const string PLURAL_TAG = "[i2p_";

        public static void ApplyPlural(ref string translation, string pluralValue)
        {
            // A null text, a text with no plural tag, or a value that is not an integer leaves the
            // translation unchanged.
            if (translation == null) return;
            
            if (!translation.Contains(PLURAL_TAG)) return;
                        
            if (!int.TryParse(pluralValue, out int value)) return;
            
            var pluralType = GoogleLanguages.GetPluralType(LocalizationManager.CurrentLanguageCode, value);

            var tag = PLURAL_TAG + pluralType + "]";

            var startindex = translation.IndexOf(tag, StringComparison.OrdinalIgnoreCase);

            if (startindex < 0)
            {
                startindex = 0;
            }
            else
            {
                // For "[i2p_X]a[i2p_Y]bb" with chosen tag "[i2p_Y]" found at 8, start becomes 8 +
                // 7 = 15. No tag follows, so end is the length 17 and the result is "bb".
                startindex += tag.Length;
            }

            // In the fallback case the search starts at index 1 to skip a tag at index 0, so it
            // finds the following tag.
            var endindex = translation.IndexOf(PLURAL_TAG, startindex == 0 ? 1 : startindex, StringComparison.OrdinalIgnoreCase);
            if (endindex < 0) endindex = translation.Length;
            
            translation = translation.Substring(startindex, endindex - startindex);
        }
    }
}
