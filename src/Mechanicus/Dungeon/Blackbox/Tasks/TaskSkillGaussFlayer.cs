/*
 * Declares prepare and execute task pairs for four gauss flayer variants: plain, bayonet, bayonet
 * pushback and overload. The first three reuse the single-target attack tasks unchanged. The
 * overload pair builds on the single-target chain cone area tasks, and its execute task overrides
 * only how the chain VFX steps are built. Both overrides create a projectile-container effect from
 * the gauss flayer overload asset. The targeted version binds the effect to the target's hit
 * events; the floor version has neither, only two points.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillGaussFlayerPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillGaussFlayerPrepare ()
		{
		}

		public TaskSkillGaussFlayerPrepare (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill)
		{
		}
	}

	public class TaskSkillGaussFlayerExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillGaussFlayerExecute ()
		{
		}

		public TaskSkillGaussFlayerExecute (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill)
		{
		}
	}

	public class TaskSkillGaussFlayerBayonetPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillGaussFlayerBayonetPrepare ()
		{
		}

		public TaskSkillGaussFlayerBayonetPrepare (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable,
			skill)
		{
		}
	}

	public class TaskSkillGaussFlayerBayonetExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillGaussFlayerBayonetExecute ()
		{
		}

		public TaskSkillGaussFlayerBayonetExecute (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable,
			skill)
		{
		}
	}

	public class TaskSkillGaussFlayerBayonetPushbackPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillGaussFlayerBayonetPushbackPrepare ()
		{
		}

		public TaskSkillGaussFlayerBayonetPushbackPrepare (INodeSkillable nodeSkillable, ISkill skill) : base (
			nodeSkillable,
			skill)
		{
		}
	}

	public class TaskSkillGaussFlayerBayonetPushbackExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillGaussFlayerBayonetPushbackExecute ()
		{
		}

		public TaskSkillGaussFlayerBayonetPushbackExecute (INodeSkillable nodeSkillable, ISkill skill) : base (
			nodeSkillable,
			skill)
		{
		}
	}

	public class TaskSkillGaussFlayerOverloadPrepare : TaskSkillAttackSingleTargetChainConeAreaPrepare
	{
		public TaskSkillGaussFlayerOverloadPrepare ()
		{
		}

		public TaskSkillGaussFlayerOverloadPrepare (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable,
			skill)
		{
		}
	}

	public class TaskSkillGaussFlayerOverloadExecute : TaskSkillAttackSingleTargetChainConeAreaExecute
	{
		public TaskSkillGaussFlayerOverloadExecute ()
		{
		}

		public TaskSkillGaussFlayerOverloadExecute (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable,
			skill)
		{
		}

		/// <summary>
		/// Builds the chain effect toward one target. When the caller passes neither point, the
		/// effect runs from the default target's target point to this target's own target point.
		/// </summary>
		override protected Step GetChainVfxStep (TargetDestroyableInfo target, Vector3? start = null,
		                                         Vector3? destination = null)
		{
			// Both optional points are filled here, so the casts to Vector3 in SetPosition below
			// always have values.
			if (start == null) {
				start = GetDefaultTargetInfo ().GetTargetPoint ();
			}

			if (destination == null) {
				destination = target.GetTargetPoint ();
			}

			// The target is passed twice, together with the Attack_Hit and Attack_Hit_End event
			// names as strings, which ties the effect to that target's hit events.
			return new StepVFXProjectileContainerPlay<VFXGaussFlayerOverloadContainer> (
				AssetLibrary.Get<VFXLibrary> ().gaussFlayerOverloadAttack, target.GetTarget (),
				target.GetTarget (), NodeConfig.EVENT.Attack_Hit.ToString (), NodeConfig.EVENT.Attack_Hit_End.ToString ())
			                                            .SetPosition ((Vector3)start, (Vector3)destination);
		}

		/// <summary>
		/// Floor version: target and both event names are null, so the effect is placed only by the
		/// given start and destination.
		/// </summary>
		override protected Step GetChainVfxFloorStep (Vector3 start, Vector3 destination)
		{
			return new StepVFXProjectileContainerPlay<VFXGaussFlayerOverloadContainer> (
				AssetLibrary.Get<VFXLibrary> ().gaussFlayerOverloadAttack, null,
				null, null, null).
				SetPosition (start, destination);
		}
	}
}
