/*
 * Grants a mission reward that unlocks one troop, either a blueprint fixed in the inspector or one
 * picked from the library's random troop list. The pick drops excluded, already unlocked and
 * already story-picked blueprints, and those whose required troop is locked or already picked. It
 * then sorts the rest into quality bands around this reward's quality. GetReward, GetIcon and
 * GetDescription all go through GetPickedTroopBlueprint, so the player is shown and given the same
 * troop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Data.Customizations;
using Sirenix.OdinInspector;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using Mechanicus.Dungeon.Data.Level;
using System.Linq;
using ZenveVik.Utils;

namespace Mechanicus.Data.Missions
{
    public class MissionRewardTroop : MissionReward
    {
        [SerializeField] private bool overrideTroopBlueprint;
        [ShowIf("overrideTroopBlueprint", true)] [SerializeField] private TroopBlueprint overridedTroopBlueprint;
        /// <summary>
        /// Not serialized, so it starts null on every deserialized instance and is filled on first
        /// use.
        /// </summary>
        [System.NonSerialized] private TroopBlueprint pickedTroopBlueprint;


        public MissionRewardTroop() { }
        public MissionRewardTroop(TroopBlueprint troopBlueprint) {
            // With the override set, GetTroopBlueprint returns this blueprint with no filtering or
            // quality check.
            overrideTroopBlueprint = true;
            this.overridedTroopBlueprint = troopBlueprint;
        }


		protected override bool ShowQuality() {
			// Quality only steers the random pick, so it is hidden once a blueprint is fixed.
			return !overrideTroopBlueprint;
		}

		protected override bool ShowMultiplier()
		{
			return false;
		}

		/// <summary>
		/// Each call re-runs the pick, and equal-band picks are shuffled; reward, icon and
		/// description share one stored pick.
		/// </summary>
		public TroopBlueprint GetTroopBlueprint(List<TroopBlueprint> excluded = null) {
			if (overrideTroopBlueprint) {
				return overridedTroopBlueprint;
			}

			List<TroopBlueprint> over = new List<TroopBlueprint>();
			List<TroopBlueprint> equal = new List<TroopBlueprint>();
			List<TroopBlueprint> under = new List<TroopBlueprint>();

			// Half-width of the band: with quality 5 and interval 1, a blueprint of 3.5 goes to
			// over, 4 through 6 to equal, and 6.5 to under.
			float quality_delta = AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardRandomInterval;

			foreach (TroopBlueprint blueprint in GetAvailableTroopBlueprints()) {
				if (excluded != null && excluded.Contains(blueprint)) {
					continue;
				}
				if (blueprint.IsUnlocked()) {
					continue;
				}

				if (blueprint.requireTroop != null)
				{
					if (!blueprint.requireTroop.IsUnlocked()) {
						continue;
					}
					// can't be the same as the required troop
					if (SaveManager.Get().dataArk.story.TroopBlueprintAlreadyPicked(blueprint.requireTroop)) {
						continue;
					}
				}

				// don't pick the same character twice
				if (SaveManager.Get().dataArk.story.TroopBlueprintAlreadyPicked(blueprint)) {
					continue;
				}

				// Despite the names, over holds blueprints below the band and under holds those
				// above it.
				if (blueprint.quality < this.quality - quality_delta) {
					over.Add(blueprint);
				}
				else if (blueprint.quality >= this.quality - quality_delta
					&& blueprint.quality <= this.quality + quality_delta)
				{
					equal.Add(blueprint);
				}
				else if (blueprint.quality > this.quality + quality_delta)
				{
					under.Add(blueprint);
				}
			}

			if (equal.Count > 0) {
				equal.Shuffle();
				return equal.First();
			}
			// lower quality
			else if (over.Count > 0) {
				// With nothing in the band, the highest of the lower qualities wins; only when
				// none is lower does the lowest of the higher ones win.
				return over.OrderByDescending(delegate (TroopBlueprint blueprint) {
					return blueprint.quality;
				}).First();
			}
			// higher quality
			else if (under.Count > 0) {
				return under.OrderBy(delegate (TroopBlueprint blueprint) {
					return blueprint.quality;
				}).First();
			}


			// Null when every candidate was filtered out; callers then grant nothing and show no
			// icon or description.
			return null;
		}

		private TroopBlueprint GetPickedTroopBlueprint() {
			// A null pick is not kept, so each later call searches again.
			if (pickedTroopBlueprint == null) {
				pickedTroopBlueprint = GetTroopBlueprint();
			}
			return pickedTroopBlueprint;
		}

		IEnumerable<TroopBlueprint> GetAvailableTroopBlueprints() {
			foreach (var blueprint in AssetLibrary.Get<MechanicusLibrary>().randomTroopBlueprints) {
				yield return blueprint;
			}
		}

		public override string GetRewardQuantity()
		{
			return "-";
		}

		public override void GetReward() {
			var blueprint = GetPickedTroopBlueprint();
			if (blueprint == null) {
				return;
			}

			// The check keeps a troop already in the team from being unlocked again.
			if (!SaveManager.Get().dataArk.team.IsTroopUnlocked(blueprint)) {
				SaveManager.Get().dataArk.team.UnlockedTroop(blueprint);
			}
		}

		public override Sprite GetIcon() {
			var blueprint = GetPickedTroopBlueprint();
			if (blueprint == null) {
				return null;
			}
			return blueprint.troop.sprAvatar;
		}

		public override string GetDescription() {
			var blueprint = GetPickedTroopBlueprint();
			if (blueprint == null) {
				return null;
			}
			return I2.Loc.LocalizationManager.GetTranslation(blueprint.troop.unitName);
		}
	}
}
