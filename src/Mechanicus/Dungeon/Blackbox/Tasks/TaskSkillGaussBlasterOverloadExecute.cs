/*
 * Runs the base chain, cone and area single-target attack, swapping in the gauss overload
 * projectile effect for both chain visuals. The base decides when each override is called. Both
 * build a step from the same VFXLibrary asset and VFXGaussFlayerOverloadContainer type: one is
 * tied to a struck target and its hit events, the other is laid on the floor between two points.
 */
using UnityEngine;
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using I2.Loc;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillGaussBlasterOverloadExecute : TaskSkillAttackSingleTargetChainConeAreaExecute
	{
		#region INITIALISE

		public TaskSkillGaussBlasterOverloadExecute() {}

		public TaskSkillGaussBlasterOverloadExecute( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	
		
		#region STEPS VFX
		
		protected override Step GetChainVfxStep( TargetDestroyableInfo target, Vector3? start = null, Vector3? destination = null )
		{
			// Missing endpoints fall back to the default target's point for the start and the
			// chained target's point for the end, so a call that passes only a target draws from
			// the primary target to it.
			if( start == null )			start = GetDefaultTargetInfo().GetTargetPoint();
			if( destination == null )		destination = target.GetTargetPoint();

			return new StepVFXProjectileContainerPlay<VFXGaussFlayerOverloadContainer>( AssetLibrary.Get<VFXLibrary>().gaussFlayerOverloadAttack, target.GetTarget(), target.GetTarget(), NodeConfig.EVENT.Attack_Hit.ToString() , NodeConfig.EVENT.Attack_Hit_End.ToString() ).SetPosition( start.Value, destination.Value );
		
		}
		
		protected override Step GetChainVfxFloorStep( Vector3 start, Vector3 destination ) 
		{
			// The floor variant passes null for the targets and event names, so the effect is
			// placed only by its start and destination.
			return new StepVFXProjectileContainerPlay<VFXGaussFlayerOverloadContainer>( AssetLibrary.Get<VFXLibrary>().gaussFlayerOverloadAttack, null, null, null, null ).SetPosition( start, destination );
		}
		
		
		#endregion
	}
}
