/*
 * Describes a mission reward that grants one ship skill, either a fixed one or one picked from the
 * library's random ship skill list. GetShipSkill drops skills that are excluded, already unlocked
 * or already picked, and skills whose required skill is locked or already picked. It then sorts
 * the remaining skills into bands around the reward quality. GetReward, GetIcon and GetDescription
 * each call GetShipSkill on their own, and when it returns null they do nothing or return null.
 */
using System;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
	public class MissionRewardShipSkill : MissionReward
	{
		[SerializeField]
		private bool overrideShipSkill;

		[ShowIf("overrideShipSkill")]
		[SerializeField]
		private ShipSkill overridedShipSkill;

		public MissionRewardShipSkill() { }

		public MissionRewardShipSkill(ShipSkill blueprint)
		{
			this.overrideShipSkill = true;
			this.overridedShipSkill = blueprint;
		}

		protected override bool ShowQuality()
		{
			return !overrideShipSkill;
		}

		protected override bool ShowMultiplier()
		{
			return false;
		}

        public ShipSkill GetShipSkill(List<ShipSkill> excluded = null)
        {
            if (overrideShipSkill)
            {
                return overridedShipSkill;
            }

            // Candidates are split by how their quality compares with quality plus or minus
            // rewardRandomInterval.
            var under = new List<ShipSkill>();
            var clamp = new List<ShipSkill>();
            var over = new List<ShipSkill>();

            var interval = AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardRandomInterval;

            foreach (var component in GetAvailableShipSkills())
            {
                if (excluded != null && excluded.Contains(component))
                {
                    continue;
                }

                if (component.IsUnlocked())
                {
                    continue;
                }

                // A skill with a prerequisite is offered only once that prerequisite is unlocked
                // and has not itself been picked in the story.
                if (component.requiredShipSkill != null)
                {
                    if (!component.requiredShipSkill.IsUnlocked())
                    {
                        continue;
                    }

                    if (SaveManager.Get().dataArk.story.ShipSkillAlreadyPicked(component.requiredShipSkill))
                    {
                        continue;
                    }
                }

                if (SaveManager.Get().dataArk.story.ShipSkillAlreadyPicked(component))
                {
                    continue;
                }

                // Example: with quality 0.5 and interval 0.1, a skill at 0.35 goes to under,
                // skills from 0.4 to 0.6 go to clamp because both bounds are inclusive, and a
                // skill at 0.7 goes to over.
                if (component.quality < quality - interval)
                {
                    under.Add(component);
                }
                else if (component.quality >= quality - interval && component.quality <= quality + interval)
                {
                    clamp.Add(component);
                }
                else if (component.quality > quality + interval)
                {
                    over.Add(component);
                }
            }

            // Order of preference: a shuffled pick from inside the band, then the highest-quality
            // skill below it, then the lowest-quality skill above it. The result is null when
            // every candidate was filtered out.
            if (clamp.Count > 0)
            {
                clamp.Shuffle();
                return clamp.First();
            }

            if (under.Count > 0)
            {
                return under.OrderByDescending(blueprint => blueprint.quality).First();
            }

            if (over.Count > 0)
            {
                return over.OrderBy(blueprint => blueprint.quality).First();
            }

            return null;
        }

		/// <summary>
		/// Yields the library list lazily, so the library is read only when GetShipSkill enumerates
		/// it.
		/// </summary>
		private IEnumerable<ShipSkill> GetAvailableShipSkills()
		{
			var gameplayLibrary = AssetLibrary.Get<MechanicusLibrary>();
			
			foreach (var shipSkill in gameplayLibrary.randomShipSkills)
			{
				yield return shipSkill;
			}
		}

		public override string GetRewardQuantity()
		{
			return "-";
		}

		public override void GetReward()
		{
			var skill = GetShipSkill();

			if (skill == null)
			{
				return;
			}

			// The guard keeps a skill that the tech save already holds from being added a second
			// time.
			if (!SaveManager.Get().dataArk.tech.HasUnlockedShipSkill(skill))
			{
				SaveManager.Get().dataArk.tech.AddShipSkill(skill);
			}
		}

		public override Sprite GetIcon()
		{
			var component = GetShipSkill();

			if (component == null)
			{
				return null;
			}

			return component.icon;
		}

		public override string GetDescription()
        {
	        var skill = GetShipSkill();

	        if (skill == null)
	        {
		        return null;
	        }

	        return skill.GetDescription();
        }
	}
}
