// Stand-in for the store and sign-in client that ZenveVik.Platform.Steam talks to (the client, not the store):
// nothing is reached over the network; the language is Application.systemLanguage, the user name comes from the
// environment, achievements are kept in memory (set only while the client runs), and every DLC answers not owned
// unless a test's own call sets it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
	public static class StoreClient
	{
		private static readonly HashSet<string> achievements = new HashSet<string>();
		private static readonly HashSet<uint> ownedDlcs = new HashSet<uint>();

		public static uint AppId { get; private set; }
		public static bool IsRunning { get; private set; }

		public static bool Init(uint appId)
		{
			AppId = appId;
			IsRunning = true;
			return true;
		}

		public static void RunCallbacks()
		{
		}

		public static void Shutdown()
		{
			IsRunning = false;
		}

		public static SystemLanguage GetLanguage()
		{
			return Application.systemLanguage;
		}

		public static string GetUserName()
		{
			return Environment.UserName;
		}

		public static bool IsDlcOwned(uint dlcId)
		{
			return ownedDlcs.Contains(dlcId);
		}

		/// <summary>For a test's own call only: marks a DLC as owned (or not).</summary>
		public static void SetDlcOwnedForTest(uint dlcId, bool owned)
		{
			if (owned)
				ownedDlcs.Add(dlcId);
			else
				ownedDlcs.Remove(dlcId);
		}

		public static bool GetAchievement(string identifier)
		{
			return achievements.Contains(identifier);
		}

		public static void SetAchievement(string identifier)
		{
			if (IsRunning)
				achievements.Add(identifier);
		}

		public static void ClearAchievement(string identifier)
		{
			achievements.Remove(identifier);
		}

		public static void ResetAllAchievements()
		{
			achievements.Clear();
		}
	}
}
