/*
 * Runs the base chain, cone and area single-target attack with tesla carbine lightning for both
 * chain visuals. The target-bound step uses VFXTeslaCarbineLightningContainer and its attack
 * asset. The floor step uses a separate container type and the teslaCarbineLigthningFloor asset,
 * so the two visuals can differ.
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
	public class TaskSkillTeslaCarbineExecute : TaskSkillAttackSingleTargetChainConeAreaExecute
	{
		#region INITIALISE

		public TaskSkillTeslaCarbineExecute() {}

		public TaskSkillTeslaCarbineExecute( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	
		
		#region STEPS VFX
		
		protected override Step GetChainVfxStep( TargetDestroyableInfo target, Vector3? start = null, Vector3? destination = null )
		{
			// Missing endpoints fall back to the default target's point for the start and the
			// chained target's point for the end, so a call with only a target arcs from the
			// primary target to it.
			if( start == null )			start = GetDefaultTargetInfo().GetTargetPoint();
			if( destination == null )		destination = target.GetTargetPoint();

			return new StepVFXProjectileContainerPlay<VFXTeslaCarbineLightningContainer>( AssetLibrary.Get<VFXLibrary>().teslaCarbineLightningAttack, target.GetTarget(), target.GetTarget(), NodeConfig.EVENT.Attack_Hit.ToString() , NodeConfig.EVENT.Attack_Hit_End.ToString() ).SetPosition( start.Value, destination.Value );
		
		}
		
		protected override Step GetChainVfxFloorStep( Vector3 start, Vector3 destination ) 
		{
			// The floor variant passes null for the targets and event names, so the effect is
			// placed only by its start and destination.
			return new StepVFXProjectileContainerPlay<VFXTeslaCarbineLightningFloorContainer>( AssetLibrary.Get<VFXLibrary>().teslaCarbineLigthningFloor, null, null, null, null ).SetPosition( start, destination );
		}
		
		
		#endregion
	}
}
