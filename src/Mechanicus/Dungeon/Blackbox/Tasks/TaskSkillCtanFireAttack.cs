/*
 * Specialises the circle-area attack for the Ctan fire attack. The prepare task turns on chaining
 * on the main target, and the execute task replaces the circle effect with a fireball-hit
 * projectile container. All else comes from the bases.
 */
using UnityEngine;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Grid;
using ZenveVik.PathFinding;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using DG.Tweening;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillCtanFireAttackPrepare : TaskSkillAttackSingleTargetCircleAreaPrepare
	{
		public TaskSkillCtanFireAttackPrepare() : base() { }

		public TaskSkillCtanFireAttackPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		/// <summary>
		/// Overrides the base's choice so this skill always chains on the main target.
		/// </summary>
		protected override bool ChainOnTheMainTarget()
		{
			return true;
		}
	}

	public class TaskSkillCtanFireAttackExecute : TaskSkillAttackSingleTargetCircleAreaExecute
	{
		public TaskSkillCtanFireAttackExecute() : base() { }

		public TaskSkillCtanFireAttackExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		protected override Step GetCircleVfxStep(TargetDestroyableInfo target, Vector3 start, Vector3 scale)
		{
			// The target is both source and destination and both positions are the start point, so
			// the effect plays in place.
			return new StepVFXProjectileContainerPlay<VFXFireballHitContainer>(AssetLibrary.Get<VFXLibrary>().fireballHit, target.GetTarget(), target.GetTarget()).SetPosition(start, start);
		}
	}
}
