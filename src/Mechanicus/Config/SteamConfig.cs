/*
 * Steam config answering GetAppId, through explicit interface implementation, with a private
 * constant.
 */
using ZenveVik.Platform;

namespace Mechanicus.Config
{
	public class SteamConfig : ISteamConfig
	{
		uint ISteamConfig.GetAppId()
		{
			return APP_ID;
		}

		private const uint APP_ID = 0u;
	}
}
