/*
 * Writes a random int from minIncluded to maxIncluded into a shared variable.
 */
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Utils")]
	public class ActionSetRandomInt : Action
	{
		[RequiredField]
		public SharedInt variable;
		[RequiredField]
		public int minIncluded;
		[RequiredField]
		public int maxIncluded;
		
		public override TaskStatus OnUpdate()
		{
			// The int overload of Range excludes its upper bound, hence the +1: min 1 and max 3
			// give Range(1, 4), which returns 1, 2 or 3.
			variable.Value = UnityEngine.Random.Range(minIncluded, maxIncluded + 1);
			return TaskStatus.Success;
		}
	}
}
