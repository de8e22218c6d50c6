using System;
using UnityEngine;

namespace ZenveVik.Platform
{
	/// <summary>
	/// Fallback without a store: the system language, the environment's user name, no DLC, and
	/// achievements go nowhere.
	/// </summary>
	public class Unity : BasePlatform<IPlatformConfig>
	{
		protected override void Initialize()
		{
		}

		protected override string GetUserName()
		{
			return Environment.UserName;
		}

		protected override void Update()
		{
		}

		protected override void OnDestroy()
		{
		}

		protected override SystemLanguage GetLanguage()
		{
			return Application.systemLanguage;
		}

		protected override bool HasDlc(PlatformDlc dlc)
		{
			return false;
		}

		protected override void ResetAllAchievements()
		{
		}

		protected override void ResetAchievement(PlatformAchievement achievement)
		{
		}

		protected override void UnlockAchievement(PlatformAchievement achievement)
		{
		}

		protected override void RefreshAchievement(PlatformAchievement achievement)
		{
		}
	}
}
