/*
 * Default Unity platform config implementing IUnityConfig, with no members of its own.
 */
using ZenveVik.Platform;


namespace Mechanicus.Config
{
	public class UnityConfig : IUnityConfig
	{
		
	}
}
