/*
 * Changes only the circle effect step that TaskSkillAttackSingleTargetCircleAreaExecute asks for,
 * using the heavyGravCannonHit container.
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
	public class TaskSkillHeavyGravCannonExecute : TaskSkillAttackSingleTargetCircleAreaExecute
	{
		public TaskSkillHeavyGravCannonExecute()
		{
		}

		public TaskSkillHeavyGravCannonExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}

		/// <summary>
		/// start is given as both endpoints, so the effect stays at one spot, sized by the passed
		/// scale. No event names are bound here.
		/// </summary>
		protected override Step GetCircleVfxStep(TargetDestroyableInfo target, Vector3 start, Vector3 scale)
		{
			return new StepVFXProjectileContainerPlay<VFXHeavyGravCannonHitContainer>(
					AssetLibrary.Get<VFXLibrary>().heavyGravCannonHit,
					target.GetTarget(),
					target.GetTarget())
				.SetPosition(
					start,
					start)
				.SetScale(scale);
		}
	}
}
