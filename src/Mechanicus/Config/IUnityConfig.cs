using ZenveVik.Platform;

namespace Mechanicus.Config
{
    /// <summary>
    /// Settings for running without a store; Platform then falls back to its Unity platform.
    /// </summary>
    public interface IUnityConfig : IPlatformConfig
    {
    }
}
