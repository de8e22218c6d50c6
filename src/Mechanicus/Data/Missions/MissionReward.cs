/*
 * Abstract reward type: subclasses supply quantity text, icon and the grant itself, and can hide
 * quality or multiplier in the inspector by overriding ShowQuality or ShowMultiplier.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
	public abstract class MissionReward
	{
		[Range(0, 1)]
		[ShowIf("ShowQuality", true)]
		public float quality;
		[SerializeField, ShowIf("ShowMultiplier", true)]
		public float multiplier = 1;

		public virtual string GetDescription() {return null;}
		public abstract string GetRewardQuantity();
		public abstract void GetReward();
		public abstract Sprite GetIcon();
		protected virtual bool ShowQuality() { return true; }
		protected virtual bool ShowMultiplier() { return true; }
		protected virtual void AfterMultiplier() {}
	}
}
