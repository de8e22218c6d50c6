/*
 * Declares the Omnissiah Edition DLC entry with its Steam id and editor flag.
 */
using ZenveVik.Platform;

namespace Mechanicus.Config
{
	public static class DlcConfig
	{
		public static PlatformDlc DLC_OMNISSIAH_EDITION = new PlatformDlc
		{
			steamApDlcId = 0u,
			hasInEditor = false,
		};
	}
}
