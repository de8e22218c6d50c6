/*
 * Google Play platform config implementing IUnityConfig, adding no members of its own.
 */
using ZenveVik.Platform;


namespace Mechanicus.Config
{
	public class GooglePlayConfig : IUnityConfig
	{
	
	}
}
