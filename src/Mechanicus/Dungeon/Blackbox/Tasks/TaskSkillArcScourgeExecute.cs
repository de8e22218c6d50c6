/*
 * Chain cone execute task that reuses the heavyArcRifleLigthning containers for its chain links
 * and floor trail. Unlike the arc pistol and heavy arc rifle tasks, its main hit adds no damage
 * effect of its own. Instead it waits on the item's Attack_Hit_End event after the base hit steps.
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
	public class TaskSkillArcScourgeExecute : TaskSkillAttackSingleTargetChainConeAreaExecute
	{
		public TaskSkillArcScourgeExecute()
		{
		}

		public TaskSkillArcScourgeExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}

		/// <summary>
		/// base.Hit is yielded first. The wait is then appended after its steps, so any step queued
		/// later holds until item.Get() raises Attack_Hit_End.
		/// </summary>
		protected override IEnumerator Hit(Vector3 hitPosition)
		{
			yield return base.Hit(hitPosition);

			base.AppendStep(
				new StepWaitForNodeEvent(
					item.Get(),
					NodeConfig.EVENT.Attack_Hit_End));
		}

		/// <summary>
		/// Does not call base.ChainImpact. A chained target gets only one electric damage effect,
		/// placed on the given layer.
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
		/// A null start defaults to the default target's point and a null destination to this
		/// target's point, before both are set on the container.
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

			return new StepVFXProjectileContainerPlay<VFXHeavyArcRifleLightningContainer>(
					AssetLibrary.Get<VFXLibrary>().heavyArcRifleLigthning,
					target.GetTarget(),
					target.GetTarget(),
					NodeConfig.EVENT.Attack_Hit.ToString(),
					NodeConfig.EVENT.Attack_Hit_End.ToString())
				.SetPosition(
					start.Value,
					destination.Value);
		}

		protected override Step GetChainVfxFloorStep(Vector3 start, Vector3 destination)
		{
			return new StepVFXProjectileContainerPlay<VFXHeavyArcRifleLightningFloorContainer>(
					AssetLibrary.Get<VFXLibrary>().heavyArcRifleLigthningFloor, null, null)
				.SetPosition(
					start, 
					destination);
		}
	}
}
