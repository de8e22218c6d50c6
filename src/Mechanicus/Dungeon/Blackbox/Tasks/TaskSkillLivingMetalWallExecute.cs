/*
 * Queues the living metal wall skill. The ability animation is triggered first. Only after its
 * VFX_Orb event does the offset effect start, followed by the TaskLivingMetalWall subtask, trigger
 * cleanup and a 2-second wait.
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
	public class TaskSkillLivingMetalWallExecute : TaskINodeSkillableSkillExecute
	{
		#region INITIALISE

		public TaskSkillLivingMetalWallExecute() {}

		public TaskSkillLivingMetalWallExecute( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	
		
		#region EXECUTE
	
		public override IEnumerator Execute()
		{		
			yield return base.Execute();

			AppendStep( new StepINodeAnimateStateFactory( item, NodeConfig.TRIGGER.Special_Ability, true ) );
			AppendStep( new StepWaitForNodeEvent( item.Get(), NodeConfig.EVENT.VFX_Orb ) );

			// Unlike the random and reset tasks, this effect is appended after the wait for
			// VFX_Orb, so it appears on that animation event and not together with the trigger; it
			// uses the same (-0.75, 0, 0.4) offset as the reset task.
			AppendStep( new StepVFXPlay<VFXLivingMetal>( AssetLibrary.Get<VFXLibrary>().livingMetal, item.GetCenterPosition() + new Vector3( -0.75f, 0, 0.4f ) ) );

			
			yield return Execute( new TaskLivingMetalWall() );				
			AppendStep( new StepNodeCleanTriggerEvents( item.Get() ) );
			
			AppendStep( new StepWait( 2.0f ) );
		}
	
		#endregion
	}
}
