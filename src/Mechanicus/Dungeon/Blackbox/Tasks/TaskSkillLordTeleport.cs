/*
 * Moves the caster to a position given through SetDestination and hides the jump with phase
 * shifting. Unlike the other skill tasks here, base Execute is yielded last. It comes after the
 * first phase shift, ActionINodeTeleport, a forced TaskNodeRefreshState and the second phase
 * shift.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillLordTeleport : TaskINodeSkillableSkillExecute, ITaskINodeSkillableTeleport
	{
		/// <summary>
		/// Stays at Vector3.zero unless SetDestination is called before Execute, because no
		/// constructor takes a destination.
		/// </summary>
		private Vector3 destination;
		
		#region INITIALISE

		public TaskSkillLordTeleport() {}

		#endregion
	
		#region DESTINATION
		
		public void SetDestination( Vector3 position )
		{
			destination = position;
		}
		
		#endregion
		
		#region EXECUTE
	
		public override IEnumerator Execute()
		{		
			AppendStep( new StepCameraCenter( BattleManager.engine3D.containerCamera, item.GetCenterPosition() ) );			
					
			// The first phase shift passes 0.0 and the later one 1.0, each over 0.4, with a
			// matching 0.4 wait before the teleport.
			AppendStep( new StepNodeNecronsPhaseShifting( item.Get(), 0.4f, 0.0f, true ) );
			AppendStep( new StepWait( 0.4f ) );
			
			AddAction( new ActionINodeTeleport( item, destination, true ) );
			yield return Execute( new TaskNodeRefreshState( item.Get(), true, true ) ); // force			
			
			// The camera recentres on the caster's position as it is read when this step is
			// appended.
			AppendStep( new StepCameraCenter( BattleManager.engine3D.containerCamera, item.GetCenterPosition() ) );
			
			AppendStep( new StepNodeNecronsPhaseShifting( item.Get(), 0.4f, 1.0f, true ) );
			AppendStep( new StepWait( 1.4f ) );
			
			yield return base.Execute();
		}
	
		#endregion
	}
}
