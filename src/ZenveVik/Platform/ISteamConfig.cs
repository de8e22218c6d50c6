/*
 * Platform config that adds a Steam app id as an unsigned integer.
 */
namespace ZenveVik.Platform
{
    public interface ISteamConfig : IPlatformConfig
    {
        uint GetAppId();
    }
}
