namespace ZenveVik.Platform
{
    /// <summary>
    /// Settings for the plain engine platform, used when no store platform runs the game.
    /// </summary>
    public interface IUnityConfig : IPlatformConfig
    {
    }
}
