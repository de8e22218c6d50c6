public static class StringExtensions
{
    /// <summary>
    /// Tries to format a string with the provided parameters.
    /// </summary>
    /// <param name="text">The Format of the string.</param>
    /// <param name="args">The arguments.</param>
    /// <returns>
    /// string.Empty if the format would fail.
    /// </returns>
    /// <remarks>
    /// This accepts a null text and return string.Empty in this case.
    /// </remarks>
    public static string TryFormat(this string text, params object[] args)
    {
        var result = string.Empty;

        try
        {
            result = string.Format(text, args);
        }
        catch
        {
        }

        return result;
    }
}
