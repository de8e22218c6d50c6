/*
 * Checks platform selection and DLC ownership. Started with a store config, the platform is the
 * store one, reports the system language and owns the edition DLC only once the store client is
 * told so. Built directly with no config, the fallback platform owns no DLC.
 */
using Mechanicus.Config;
using Steamworks;
using UnityEngine;
using Xunit;
using ZenveVik.Platform;

public class PlatformTests
{
    [Fact]
    public void The_start_picks_the_store_platform_whose_dlc_stays_unowned_until_the_store_says_otherwise()
    {
        Platform.Initialize(new SteamConfig());
        var platform = Platform.Get();
        try
        {
            Assert.IsType<Steam>(platform);
            Assert.Equal(Application.systemLanguage, platform.GetLanguage());
            Assert.False(platform.HasDlc(DlcConfig.DLC_OMNISSIAH_EDITION));

            StoreClient.SetDlcOwnedForTest(DlcConfig.DLC_OMNISSIAH_EDITION.steamApDlcId, true);
            Assert.True(platform.HasDlc(DlcConfig.DLC_OMNISSIAH_EDITION));
        }
        finally
        {
            // Ownership is cleared and the platform torn down even when an assertion fails, so
            // other tests see the unowned default.
            StoreClient.SetDlcOwnedForTest(DlcConfig.DLC_OMNISSIAH_EDITION.steamApDlcId, false);
            Platform.OnDestroy();
        }
    }

    [Fact]
    public void Without_a_store_config_the_fallback_platform_owns_no_dlc()
    {
        IPlatform platform = new ZenveVik.Platform.Unity();
        platform.Initialize(null);
        Assert.Equal(Application.systemLanguage, platform.GetLanguage());
        Assert.False(platform.HasDlc(DlcConfig.DLC_OMNISSIAH_EDITION));
    }
}
