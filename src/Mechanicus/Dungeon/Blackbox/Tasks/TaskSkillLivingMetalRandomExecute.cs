/*
 * Queues the random living metal skill as a timed sequence. The effect plays at the caster, the
 * ability animation runs until its VFX_Orb event, a 2-second pause follows, and then the
 * TaskLivingMetalReconfigure subtask runs. Trigger cleanup and a second 2-second pause close it.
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
	public class TaskSkillLivingMetalRandomExecute : TaskINodeSkillableSkillExecute
	{
		#region INITIALISE

		public TaskSkillLivingMetalRandomExecute() {}

		public TaskSkillLivingMetalRandomExecute( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	
		
		#region EXECUTE
	
		public override IEnumerator Execute()
		{		
			// The base Execute is yielded first, ahead of every step this task appends.
			yield return base.Execute();
			
			AppendStep( new StepVFXPlay<VFXLivingMetal>( AssetLibrary.Get<VFXLibrary>().livingMetal, item.GetCenterPosition() ) );

			AppendStep( new StepINodeAnimateStateFactory( item, NodeConfig.TRIGGER.Special_Ability, true ) );
			// Holds the sequence until the animation raises VFX_Orb, so the 2-second wait counts
			// from that event and not from the trigger.
			AppendStep( new StepWaitForNodeEvent( item.Get(), NodeConfig.EVENT.VFX_Orb ) );			
			
			AppendStep( new StepWait( 2.0f ) );
	
			yield return Execute( new TaskLivingMetalReconfigure() );
			
		
			// Trigger events on the node are cleaned only after the reconfigure subtask has been
			// run.
			AppendStep( new StepNodeCleanTriggerEvents( item.Get() ) );
			
			AppendStep( new StepWait( 2.0f ) );
		}
	
		#endregion
	}
}
