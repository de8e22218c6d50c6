/*
 * Describes a mission reward for one techpriest. When granted, it adds each library ship skill
 * tied to that techpriest that the tech save does not hold yet. It then unlocks platform
 * achievements when the team holds exactly four or six techpriests.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Platform;
using Mechanicus.Config;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
	public class MissionRewardTechpriest : MissionReward
	{
		public TechpriestDataBase techpriestDataBase;

		public MissionRewardTechpriest() { }

		protected override bool ShowQuality()
		{
			return false;
		}

		protected override bool ShowMultiplier()
		{
			return false;
		}

		public override string GetRewardQuantity()
		{
			return "x1";
		}

		public override void GetReward()
		{
			var shipSkill = AssetLibrary.Get<MechanicusLibrary>().techpriestShipSkills;

			foreach (var skill in shipSkill)
			{
				// Null entries in the library list are skipped.
				if (skill != null && skill.techpriest == techpriestDataBase)
				{
					if (!SaveManager.Get().dataArk.tech.HasUnlockedShipSkill(skill))
					{
						SaveManager.Get().dataArk.tech.AddShipSkill(skill);
					}
				}
			}

			// Exact counts are tested after the grant, so a team of five triggers neither
			// achievement.
			if (SaveManager.Get().dataArk.team.techpriestsData.Count == 4)
			{
				Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_12);
			}

			if (SaveManager.Get().dataArk.team.techpriestsData.Count == 6)
			{
				Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_13);
			}
		}

		public override Sprite GetIcon()
		{
			return AssetLibrary.Get<MissionLibrary>().rewardIconData;
		}
	}
}
