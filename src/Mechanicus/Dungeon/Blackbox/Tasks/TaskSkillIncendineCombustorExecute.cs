/*
 * Gives TaskSkillAttackConeAreaTargetSweepExecute the incendineCombustorAttack container, a speed
 * of 80 and an origin point chosen by weapon slot. It also adds a fire damage effect at each
 * impact before the base impact steps run.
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
	public class TaskSkillIncendineCombustorExecute : TaskSkillAttackConeAreaTargetSweepExecute
	{
		public TaskSkillIncendineCombustorExecute()
		{
		}

		public TaskSkillIncendineCombustorExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}

		/// <summary>
		/// The fire effect is appended on the impact's layer before base.Impact is yielded, so it
		/// comes first in the queue.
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
			return AssetLibrary.Get<VFXLibrary>().incendineCombustorAttack;
		}

		/// <summary>
		/// Twice the 40 that the cognis flamer execute task returns.
		/// </summary>
		protected override float GetSpeed()
		{
			return 80;
		}

		/// <summary>
		/// Only WEAPON_LEFT selects the left point; any other slot value gets the right point.
		/// </summary>
		protected override Vector3 GetVfxPoint()
		{
			if (skill.GetData().GetEquipmentSlot() == SLOT.WEAPON_LEFT)
			{
				return item.GetPoint("POINT_VFX_INCENDINE_COMBUSTOR_LVL_1_WEAPON_LEFT").position;
			}

			return item.GetPoint("POINT_VFX_INCENDINE_COMBUSTOR_LVL_1_WEAPON_RIGHT").position;
		}
	}
}
