/*
 * Calls StartRandomWalkFlyCloser on the NodeRenderer3DModelScarabs component beside the animator
 * when this sub-state machine is exited, not entered.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Utils.StateMachine
{
	public class StateMachineNecronScarabHurtEndFly : StateMachineBehaviour
	{
		public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
		{
			var modelRenderer = animator.GetComponent<NodeRenderer3DModelScarabs>();
			modelRenderer.StartRandomWalkFlyCloser();
		}
	}
	
}
