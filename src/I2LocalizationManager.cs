using System;
using I2.Loc;
using ZenveVik.I2Localization;
using JetBrains.Annotations;

public static class I2LocalizationManager
{
    /// <summary>
    /// Applies I2 parameters, then string.Format, then plural selection, in that order. A format
    /// failure gives an empty string, while other errors give the text.
    /// </summary>
    [NotNull]
    public static string Format([NotNull] this string text, [NotNull] params object[] args)
    {
        try
        {
            LocalizationManager.ApplyLocalizationParams(ref text);
            var result = StringExtensions.TryFormat(text, args);

            if (args.Length > 0)
            {
                // The first argument's string form picks the plural form, so the count must be
                // passed first.
                I2LocalizationPlural.ApplyPlural(ref result, args[0].ToString());
            }

            return result ?? string.Empty;
        }
        catch (Exception e)
        {
            return text ?? string.Empty;
        }
    }

    /// <summary>
    /// Translates the provided I2 id and formats it using the methods provided by <see cref="Format"/>
    /// </summary>
    /// <param name="id">The I2 localization key to look for.</param>
    /// <param name="args">The arguments to pass to the format method.</param>
    /// <returns>
    /// Returns the formatted translation of the given I2 term; the id itself if an error occurs.
    /// </returns>
    /// <remarks>
    /// This method uses method <c>I2.LocalizationManager.GetTranslation</c> to retrieve the localized term and
    /// uses <para>string.Format</para> to merge the provided values.
    /// </remarks>
    [NotNull]
    public static string TranslateAndFormat([NotNull] this string id, [NotNull] params object[] args)
    {
        // Falls back to the id when translation or formatting throws.
        try
        {
            return Format(LocalizationManager.GetTranslation(id), args);               
        }
        catch (Exception e)
        {
            return id ?? string.Empty;
        }
    }
}
