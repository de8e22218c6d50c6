/// <summary>
/// Integer helpers for treating ints as flags.
/// </summary>
public static class IntExtensions
{
    /// <summary>
    /// returns true if int value is not equal '0'
    /// </summary>
    public static bool ToBool(this int value)
    {
        if (value == 0)
        {
            return false;
        }

        return true;
    }
}
