/*
 * On entering this sub-state machine, starts the death sequence on the NodeRenderer3DModelScarabs
 * component sharing the animator's GameObject; leaving it does nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Utils.StateMachine
{
	public class StateMachineNecronScarabDeathFall : StateMachineBehaviour
	{
		public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
		{
			var modelRenderer = animator.GetComponent<NodeRenderer3DModelScarabs>();
			modelRenderer.StartDeath();
		}
		
		public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
		{

		}
	}
}
