/*
 * Base for mission objectives. It holds a localisation term for the name, and subclasses must
 * report their state, whether they have started and a default name.
 */
using System;
using ZenveVik.Utils.I2Localization;
using I2.Loc;
using Mechanicus.Saves;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
	[Serializable]
	public abstract class Objective : UniqueObject
	{
		[SerializeField, I2LocTermsPopup("Missions/", "Objective")]
		protected string objectiveName;

		protected abstract string GetDefaultTranslatedName();

		public enum STATE
		{
			IN_PROGRESS,
			SUCCESS,
			FAIL
		}

		public abstract STATE GetState();

		public abstract bool IsStarted();

		protected Objective() { }

		public virtual string GetName()
		{
			return this.GetConfigName();
		}

		/// <summary>
		/// A non-empty term is translated through I2 Localization; otherwise the subclass supplies
		/// its own default name.
		/// </summary>
		protected string GetConfigName()
		{
			if (!string.IsNullOrEmpty(this.objectiveName))
			{
				return LocalizationManager.GetTranslation(this.objectiveName);
			}

			return this.GetDefaultTranslatedName();
		}
	}
}
