using Steamworks;
using UnityEngine;

namespace ZenveVik.Platform
{
	/// <summary>
	/// Platform over the store's client: started with the app id of the config, stepped by
	/// Platform.Update and shut down by Platform.OnDestroy.
	/// </summary>
	public class Steam : BasePlatform<ISteamConfig>
	{
		private bool initialized;

		protected override void Initialize()
		{
			initialized = StoreClient.Init(config.GetAppId());
		}

		protected override string GetUserName()
		{
			return StoreClient.GetUserName();
		}

		protected override void Update()
		{
			if (initialized)
				StoreClient.RunCallbacks();
		}

		protected override void OnDestroy()
		{
			if (initialized)
				StoreClient.Shutdown();

			initialized = false;
		}

		protected override SystemLanguage GetLanguage()
		{
			return StoreClient.GetLanguage();
		}

		protected override bool HasDlc(PlatformDlc dlc)
		{
			// In the editor the DLC's own flag answers; otherwise the client is asked.
			if (Application.isEditor)
				return dlc.hasInEditor;

			return initialized && StoreClient.IsDlcOwned(dlc.steamApDlcId);
		}

		protected override void ResetAllAchievements()
		{
			StoreClient.ResetAllAchievements();
		}

		protected override void ResetAchievement(PlatformAchievement achievement)
		{
			StoreClient.ClearAchievement(achievement.identifier);
		}

		protected override void UnlockAchievement(PlatformAchievement achievement)
		{
			StoreClient.SetAchievement(achievement.identifier);
		}

		protected override void RefreshAchievement(PlatformAchievement achievement)
		{
			// Sends an achievement the client already holds once more.
			if (StoreClient.GetAchievement(achievement.identifier))
				StoreClient.SetAchievement(achievement.identifier);
		}
	}
}
