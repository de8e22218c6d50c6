/*
 * When this sub-state machine is entered, calls StartRandomWalkFly with 0.2 and 0.2 on the
 * NodeRenderer3DModelScarabs component on the animator's GameObject; exit does nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Utils.StateMachine
{
	public class StateMachineNecronScarabWalkFly : StateMachineBehaviour
	{	
		
		public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
		{
			var modelRenderer = animator.GetComponent<NodeRenderer3DModelScarabs>();
			
			modelRenderer.StartRandomWalkFly(0.2f,0.2f);
		}
	
		public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
		{

		}
		
	}
}
