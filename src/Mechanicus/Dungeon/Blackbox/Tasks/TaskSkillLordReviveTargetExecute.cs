/*
 * Revives one chosen target. The caster turns toward it and plays its ability animation. On
 * VFX_Orb, a heal effect appears at the target before TaskINodeDestroyableRevive runs on it. The
 * target arrives through AddTargetInfo, which has to be called before Execute.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillLordReviveTargetExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillAttack, ITaskNodeSkillableSkillTargetDestroyable
	{
		/// <summary>
		/// Set only by AddTargetInfo, where a later call replaces the earlier target; if it is
		/// never set, Execute throws on its first use.
		/// </summary>
		private TargetDestroyableInfo targetInfo;
		
		#region INITIALISE

		public TaskSkillLordReviveTargetExecute() {}

		public TaskSkillLordReviveTargetExecute( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	
		#region EXECUTE
	
		public override IEnumerator Execute()
		{		
			yield return base.Execute();
			
			// The turn uses 360 and Ease.InSine as its look-at parameters and is queued before the
			// animation trigger.
			AppendStep( new StepINodeLookAt( item, targetInfo.GetTargetPoint(), 360, Ease.InSine ) );
			AppendStep( new StepINodeAnimateStateFactory( item, NodeConfig.TRIGGER.Special_Ability, true ) );
			AppendStep( new StepWaitForNodeEvent( item.Get(), NodeConfig.EVENT.VFX_Orb ) );
			
			AppendStep( new StepVFXPlay<VFX>( AssetLibrary.Get<VFXLibrary>().cryptekHeal, targetInfo.GetTarget().GetCenterPosition() ) );
			
			yield return Execute( new TaskINodeDestroyableRevive( targetInfo.GetTarget() ) );
			AppendStep( new StepNodeCleanTriggerEvents( item.Get() ) );			
		}
		
		#endregion
		
		
		
		#region ITASKS
		
		public void AddTargetInfo( TargetDestroyableInfo targetDestroyableInfo )
		{
			targetInfo = targetDestroyableInfo;
		}
		
		/// <summary>
		/// The attack type is not stored: setting it has no effect, and the getter always reports
		/// NONE.
		/// </summary>
		public void SetAttackType( TaskConfig.TASK_ATTACK_TYPE value ){}
		public TaskConfig.TASK_ATTACK_TYPE GetAttackType(){ return TaskConfig.TASK_ATTACK_TYPE.NONE; }
		
		#endregion
	}
}
