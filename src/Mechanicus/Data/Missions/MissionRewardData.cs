/*
 * Describes a mission reward that adds an amount of data to the ark's owned resource total. The
 * amount is either a fixed override set through SetCustomData or is computed from half the
 * configured blackstone reward range, the inherited quality, the story's Necron countdown and the
 * multiplier. GetRewardQuantity and GetReward both take it from GetQuantity.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
	public class MissionRewardData : MissionReward
	{
		[SerializeField] private bool overrideData;

		[ShowIf("overrideData")]
		[SerializeField] private int overridedData;

		public MissionRewardData() { }

        protected override void AfterMultiplier()
        {
        }

        protected override bool ShowQuality()
		{
			return !overrideData;
		}

		public override string GetRewardQuantity()
		{
			return this.GetQuantity().ToString();
		}

		public override void GetReward()
		{
			ArkMechanicusConfig.ResourceDataOwned += this.GetQuantity();
		}

		public override Sprite GetIcon()
		{
			return AssetLibrary.Get<MissionLibrary>().rewardIconData;
		}

		public void SetCustomData(int value)
		{
			this.overrideData = true;
			this.overridedData = value;
		}

		public int GetQuantity()
		{
			// The override path returns the stored value as it is, with no quality, countdown or
			// multiplier applied.
			if (overrideData)
			{
				return overridedData;
			}

			var mechanicusLibrary = AssetLibrary.Get<MechanicusLibrary>();
            var rewardMin = mechanicusLibrary.gameplayConfig.rewardMissionBlackstoneMin / 2;
            var rewardMax = mechanicusLibrary.gameplayConfig.rewardMissionBlackstoneMax / 2;

            var necronCountdown = SaveManager.Get().dataArk.story.OverallNecronCountdown;
            var valueNecronThreshold = 0.15f;

            var reward = Mathf.Lerp(rewardMin, rewardMax, quality);
            // The second term adds a share chosen by the countdown. With a halved range of 10 to
            // 30, quality 0.5 and countdown 35, the first Lerp gives 20 and the second uses t =
            // 0.5 and adds 20, for 40. Mathf.Lerp clamps t to 0..1, so any countdown of 85 or more
            // adds the full maximum.
            reward += Mathf.Lerp(rewardMin, rewardMax, necronCountdown * 0.01f + valueNecronThreshold);//proportionnal with necron threshold

            // The multiplier scales the sum before rounding, so 40 with a multiplier of 1.5 gives
            // 60.
            return Mathf.RoundToInt(reward * multiplier);
		}
	}
}
