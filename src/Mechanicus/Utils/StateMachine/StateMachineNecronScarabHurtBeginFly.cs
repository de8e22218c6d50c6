/*
 * Calls StartRandomWalkFlyAway on the NodeRenderer3DModelScarabs component beside the animator
 * when this sub-state machine is entered.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Utils.StateMachine
{
	public class StateMachineNecronScarabHurtBeginFly : StateMachineBehaviour
	{
		public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
		{
			var modelRenderer = animator.GetComponent<NodeRenderer3DModelScarabs>();
			modelRenderer.StartRandomWalkFlyAway();
		}
	}
}
