/*
 * On each state entry, writes a random integer from valueRange.x to valueRange.y, both inclusive,
 * into the named animator parameter: (2, 4) gives 2, 3 or 4.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Utils.StateMachine
{
	public class StateMachineNecronScarabRandom : StateMachineBehaviour
	{
		public Vector2 valueRange;
	
		public string parameterName;

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			var randomValue = Random.Range((int) valueRange.x, (int) valueRange.y + 1);
		
			animator.SetInteger(parameterName,randomValue);
		}
	}
	
}
