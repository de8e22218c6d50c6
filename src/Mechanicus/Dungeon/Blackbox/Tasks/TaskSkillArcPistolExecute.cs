/*
 * Changes only the effects that the inherited chain cone execute task queues. The main hit and
 * each chain impact get an electric damage effect. The chain links between targets and the floor
 * trail use the arcPistolLigthning containers.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillArcPistolExecute : TaskSkillAttackSingleTargetChainConeAreaExecute
	{
		public TaskSkillArcPistolExecute()
		{
		}

		public TaskSkillArcPistolExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}

		/// <summary>
		/// The effect is appended before base.Hit is yielded, so it comes ahead of whatever steps
		/// base.Hit appends.
		/// </summary>
		protected override IEnumerator Hit(Vector3 position)
		{
			base.AppendStep(
				new StepVFXPlay<VFX>(
					(AssetLibrary.Get<VFXLibrary>()).electricDamage,
					position));

			yield return base.Hit(position);
		}

		/// <summary>
		/// Does not call base.ChainImpact, so a chained target gets only this one effect step,
		/// placed on the passed timeline layer.
		/// </summary>
		protected override IEnumerator ChainImpact(INodeDestroyable target, Vector3 position, TimelineConfig.LAYER layer)
		{
			base.AppendStep(
				new StepVFXPlay<VFX>(
					(AssetLibrary.Get<VFXLibrary>()).electricDamage,
					position),
				layer);
			yield break;
		}

		/// <summary>
		/// A null start falls back to the default target's point and a null destination to this
		/// target's point. The container is bound to the target and to the Attack_Hit and
		/// Attack_Hit_End event names.
		/// </summary>
		protected override Step GetChainVfxStep(
			TargetDestroyableInfo target,
			Vector3? start = null,
			Vector3? destination = null)
		{
			if (!start.HasValue)
			{
				start = base.GetDefaultTargetInfo().GetTargetPoint();
			}

			if (!destination.HasValue)
			{
				destination = target.GetTargetPoint();
			}

			return new StepVFXProjectileContainerPlay<VFXArcPistolLightningContainer>(
					AssetLibrary.Get<VFXLibrary>().arcPistolLigthning,
					target.GetTarget(),
					target.GetTarget(),
					NodeConfig.EVENT.Attack_Hit.ToString(),
					NodeConfig.EVENT.Attack_Hit_End.ToString())
				.SetPosition(
					start.Value,
					destination.Value);
		}

		/// <summary>
		/// Passes null for both targets and binds no event names, so this trail is placed only by
		/// its two positions.
		/// </summary>
		protected override Step GetChainVfxFloorStep(Vector3 start, Vector3 destination)
		{
			return new StepVFXProjectileContainerPlay<VFXArcPistolLightningFloorContainer>(
					AssetLibrary.Get<VFXLibrary>().arcPistolLigthningFloor, null, null)
				.SetPosition(
					start, 
					destination);
		}
	}
}
