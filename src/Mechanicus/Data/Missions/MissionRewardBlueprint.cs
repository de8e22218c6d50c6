/*
 * Describes a mission reward that unlocks one blueprint. The blueprint is either a fixed one, set
 * in the inspector or through the constructor, or one fetched from the library using the inherited
 * quality and the weapon and backpack flags. GetReward and GetIcon each call GetBlueprint on their
 * own, so when nothing is overridden their results come from separate library lookups. A null
 * blueprint makes GetReward do nothing and GetIcon return null.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
	public class MissionRewardBlueprint : MissionReward
	{
		[HideIf("overrideBlueprint")]
		[SerializeField] public bool isWeapon;

		[HideIf("overrideBlueprint")]
		[SerializeField] public bool isBackpack;

		[SerializeField] private bool overrideBlueprint;

		[ShowIf("overrideBlueprint")]
		[SerializeField] private Blueprint overridedBlueprint;

		public MissionRewardBlueprint() { }

		/// <summary>
		/// Fixes the reward to the given blueprint, so quality and the weapon and backpack flags
		/// are no longer used.
		/// </summary>
		public MissionRewardBlueprint(Blueprint blueprint)
		{
			this.overrideBlueprint = true;
			this.overridedBlueprint = blueprint;
		}

		protected override bool ShowQuality()
		{
			return !overrideBlueprint;
		}

		protected override bool ShowMultiplier()
		{
			return false;
		}

		/// <summary>
		/// The excluded list only reaches the library lookup and has no effect when the blueprint
		/// is overridden.
		/// </summary>
		public Blueprint GetBlueprint(List<Blueprint> excluded = null)
		{
			if (overrideBlueprint)
			{
				return overridedBlueprint;
			}

			var library = AssetLibrary.Get<MechanicusLibrary>();

			return library.GetRandomBlueprint(quality, isWeapon, isBackpack, excluded);
		}

		public override string GetRewardQuantity()
		{
			return "-";
		}

		public override void GetReward()
		{
			var blueprint = GetBlueprint();

			if (blueprint == null)
			{
				return;
			}

			SaveManager.Get().dataArk.tech.UnlockBlueprint(blueprint);
		}

		public override Sprite GetIcon()
		{
			var blueprint = GetBlueprint();

			if (blueprint == null)
			{
				return null;
			}
			
			return blueprint.GetEquipment().Get<EquipmentBehaviourIcon>().icon;
		}
	}
}
