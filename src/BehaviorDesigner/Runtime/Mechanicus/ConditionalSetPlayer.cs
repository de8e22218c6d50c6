/*
 * Condition that publishes the tree's own GameObject into the shared player variable for tasks
 * that read a shared player GameObject.
 */
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/State")]
	public class ConditionalSetPlayer : Conditional
	{
		public SharedGameObject sharedNodePlayer;

		public override TaskStatus OnUpdate()
		{
			sharedNodePlayer.SetValue(gameObject);
			if (sharedNodePlayer == null)
				return TaskStatus.Failure;

			return TaskStatus.Success;
		}
	}
}
