/*
 * Gives TaskSkillAttackConeAreaTargetSweepExecute the values it asks for: the cognisFlammerAttack
 * container, a speed of 40 and an origin point chosen by weapon slot. It also adds a fire damage
 * effect at each impact before the base impact steps.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.Utilities;
using UnityEngine;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillCognisFlamerExecute : TaskSkillAttackConeAreaTargetSweepExecute
	{
		public TaskSkillCognisFlamerExecute()
		{
		}

		public TaskSkillCognisFlamerExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}

		/// <summary>
		/// The fire effect is appended on the impact's layer first, so it comes ahead of the steps
		/// that base.Impact appends.
		/// </summary>
		protected override IEnumerator Impact(INodeDestroyable target, Vector3 destination, TimelineConfig.LAYER layer)
		{
			base.AppendStep(
				new StepVFXPlay<VFX>(
					(AssetLibrary.Get<VFXLibrary>()).fireDamage,
					destination),
				layer);

			yield return base.Impact(target, destination, layer);
		}

		protected override VFXProjectileContainer GetVfx()
		{
			return AssetLibrary.Get<VFXLibrary>().cognisFlammerAttack;
		}

		/// <summary>
		/// Half the 80 that the incendine combustor execute task returns.
		/// </summary>
		protected override float GetSpeed()
		{
			return 40;
		}

		/// <summary>
		/// Only WEAPON_LEFT selects the left point; every other slot value falls through to the
		/// right point.
		/// </summary>
		protected override Vector3 GetVfxPoint()
		{
			if (skill.GetData().GetEquipmentSlot() == SLOT.WEAPON_LEFT)
			{
				return item.GetPoint("POINT_VFX_COGNIS_FLAMER_LVL_1_WEAPON_LEFT").position;
			}

			return item.GetPoint("POINT_VFX_COGNIS_FLAMER_LVL_1_WEAPON_RIGHT").position;
		}
	}
}
