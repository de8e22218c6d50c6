/*
 * Picks one action at random with equal odds.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Random = UnityEngine.Random;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Select")]
	public class SelectRandomTarget : SelectTarget
	{
		public SelectRandomTarget()
		{
		}

		protected override void ChooseTarget()
		{
			// The integer overload excludes the upper bound, so the index stays in range. The list
			// must not be empty.
			targetActionSelected = sharedTargetActions.Value[Random.Range(0, sharedTargetActions.Value.Count)];
		}
	}
}
