/*
 * When this sub-state machine is entered, calls StartRandomIdleFly with 0.1 and 0.1 on the
 * NodeRenderer3DModelScarabs component sharing the animator's GameObject; exit does nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Utils.StateMachine
{
	public class StateMachineNecronScarabIdleFly : StateMachineBehaviour
	{
		public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
		{
			var modelRenderer = animator.GetComponent<NodeRenderer3DModelScarabs>();
			

			modelRenderer.StartRandomIdleFly(0.1f,0.1f);
		}
		
		public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
		{
		}
	}
}
