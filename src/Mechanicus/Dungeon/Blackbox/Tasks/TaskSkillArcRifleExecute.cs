/*
 * Runs the arc rifle's execute phase on the single-target chain cone-area execute logic and
 * changes only its visuals. Hits and chain impacts spawn the electric damage effect. Chain links
 * between targets, or along the floor, are drawn as lightning projectile containers built from the
 * arc rifle assets in the VFX library.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillArcRifleExecute : TaskSkillAttackSingleTargetChainConeAreaExecute
	{
		public TaskSkillArcRifleExecute()
		{
		}

		public TaskSkillArcRifleExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		/// <summary>
		/// The electric damage effect is appended before the base hit steps, so it is queued ahead
		/// of them.
		/// </summary>
		protected override IEnumerator Hit(Vector3 position)
		{
			AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().electricDamage, position));

			yield return base.Hit(position);
		}

		/// <summary>
		/// Replaces the base impact entirely. It only adds an electric damage effect on the
		/// caller's timeline layer, then ends without yielding anything else.
		/// </summary>
		protected override IEnumerator ChainImpact(INodeDestroyable target, Vector3 position, TimelineConfig.LAYER layer)
		{
			AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().electricDamage, position), layer);
			yield break;
		}

		protected override Step GetChainVfxStep(TargetDestroyableInfo target, Vector3? start = null, Vector3? destination = null)
		{
			// Missing endpoints fall back to the default target info's point and to the chained
			// target's own point, so a call that passes only the target links those two points.
			if (!start.HasValue) start = GetDefaultTargetInfo().GetTargetPoint();
			if (!destination.HasValue) destination = target.GetTargetPoint();

			// The chained target is passed as both nodes, and the container is tied to the
			// Attack_Hit and Attack_Hit_End event names.
			return new StepVFXProjectileContainerPlay<VFXArcRifleLightningContainer>(
				ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().arcRifleLigthning,
				target.GetTarget(),
				target.GetTarget(),
				NodeConfig.EVENT.Attack_Hit.ToString(),
				NodeConfig.EVENT.Attack_Hit_End.ToString()
			).SetPosition(start.Value, destination.Value);
		}

		/// <summary>
		/// Floor links pass null for both nodes, so only the two positions place the lightning.
		/// </summary>
		protected override Step GetChainVfxFloorStep(Vector3 start, Vector3 destination)
		{
			return new StepVFXProjectileContainerPlay<VFXArcRifleLightningFloorContainer>(
				ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().arcRifleLigthningFloor, null, null
			).SetPosition(start, destination);
		}
	}
}
