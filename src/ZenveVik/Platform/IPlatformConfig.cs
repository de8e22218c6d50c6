namespace ZenveVik.Platform
{
    /// <summary>
    /// What Platform.Initialize is given; its kind picks the platform (ISteamConfig selects Steam).
    /// </summary>
    public interface IPlatformConfig
    {
    }
}
