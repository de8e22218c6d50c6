/*
 * Queues the living metal reset. The effect plays offset from the caster, and the ability
 * animation runs until its VFX_Orb event. TaskLivingMetalReset then runs as a subtask, and trigger
 * events are cleaned before a 6-second closing wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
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
	public class TaskSkillLivingMetalResetExecute : TaskINodeSkillableSkillExecute
	{
		#region INITIALISE

		public TaskSkillLivingMetalResetExecute() {}

		public TaskSkillLivingMetalResetExecute( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	
		
		#region EXECUTE
	
		public override IEnumerator Execute()
		{		
			yield return base.Execute();
			
			// The offset of -0.75 on x and 0.4 on z shifts the effect away from the caster's
			// centre; a centre of (2, 1, 3) places it at (1.25, 1, 3.4).
			AppendStep( new StepVFXPlay<VFXLivingMetal>( AssetLibrary.Get<VFXLibrary>().livingMetal, item.GetCenterPosition() + new Vector3( -0.75f, 0, 0.4f ) ) );

			AppendStep( new StepINodeAnimateStateFactory( item, NodeConfig.TRIGGER.Special_Ability, true ) );
			AppendStep( new StepWaitForNodeEvent( item.Get(), NodeConfig.EVENT.VFX_Orb ) );
			
			yield return Execute( new TaskLivingMetalReset() );
			
		
			AppendStep( new StepNodeCleanTriggerEvents( item.Get() ) );
			
			// This closing wait is three times the 2-second wait used by the random and wall
			// living metal tasks.
			AppendStep( new StepWait( 6.0f ) );
		}
	
		#endregion
	}
}
