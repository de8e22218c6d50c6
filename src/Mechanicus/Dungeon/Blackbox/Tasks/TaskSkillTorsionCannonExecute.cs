/*
 * Changes only the circle effect step that TaskSkillAttackSingleTargetCircleAreaExecute requests,
 * using the torsionCannonHit container.
 */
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
	public class TaskSkillTorsionCannonExecute : TaskSkillAttackSingleTargetCircleAreaExecute
	{
		public TaskSkillTorsionCannonExecute()
		{
		}

		public TaskSkillTorsionCannonExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}

		/// <summary>
		/// start serves as both endpoints, so the effect sits at one point, scaled by the passed
		/// vector. No event names are bound.
		/// </summary>
		protected override Step GetCircleVfxStep(TargetDestroyableInfo target, Vector3 start, Vector3 scale)
		{
			return new StepVFXProjectileContainerPlay<VFXTorsionCannonHitContainer>(
					AssetLibrary.Get<VFXLibrary>().torsionCannonHit,
					target.GetTarget(),
					target.GetTarget())
				.SetPosition(
					start,
					start)
				.SetScale(scale);
		}
	}
}
