/*
 * Adapts IPlatform to a typed base class: each interface member is implemented explicitly and
 * forwards to a protected abstract method, so subclasses work with their own config type T and the
 * interface calls stay off the class's public surface. PlatformAchievement and PlatformDlc are
 * plain data holders passed through those calls.
 */
using UnityEngine;

namespace ZenveVik.Platform
{
	public abstract class BasePlatform<T> : IPlatform where T : IPlatformConfig
	{
		/// <summary>
		/// Set by IPlatform.Initialize before the subclass Initialize runs, so overrides can read
		/// it there.
		/// </summary>
		protected T config;

		void IPlatform.Initialize(IPlatformConfig config)
		{
			// Throws InvalidCastException when the config passed in is not a T.
			this.config = (T)config;
			Initialize();
		}

		void IPlatform.Update()
		{
			Update();
		}

		void IPlatform.OnDestroy()
		{
			OnDestroy();
		}

		SystemLanguage IPlatform.GetLanguage()
		{
			return GetLanguage();
		}

		string IPlatform.GetUserName()
		{
			return GetUserName();
		}

		bool IPlatform.HasDlc(PlatformDlc dlc)
		{
			return HasDlc(dlc);
		}

		void IPlatform.ResetAllAchievements()
		{
			ResetAllAchievements();
		}

		void IPlatform.ResetAchievement(PlatformAchievement achievement)
		{
			ResetAchievement(achievement);
		}

		void IPlatform.UnlockAchievement(PlatformAchievement achievement)
		{
			UnlockAchievement(achievement);
		}

		void IPlatform.RefreshAchievement(PlatformAchievement achievement)
		{
			RefreshAchievement(achievement);
		}

		protected abstract void Initialize();
		protected abstract string GetUserName();
		protected abstract void Update();
		protected abstract void OnDestroy();

		protected abstract SystemLanguage GetLanguage();

		protected abstract bool HasDlc(PlatformDlc dlc);

		protected abstract void ResetAllAchievements();
		protected abstract void ResetAchievement(PlatformAchievement achievement);
		protected abstract void UnlockAchievement(PlatformAchievement achievement);
		protected abstract void RefreshAchievement(PlatformAchievement achievement);
	}

	public class PlatformAchievement
	{
		public string identifier;

		public string description;
	}

	public class PlatformDlc
	{
		public uint steamApDlcId;
		public bool hasInEditor;
	}
}
