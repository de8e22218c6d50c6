/// <summary>
/// Converts true to 1 and false to 0.
/// </summary>
public static class BoolExtensions
{
	public static int ToInt(this bool value)
	{
		return value ? 1 : 0;
	}
}
