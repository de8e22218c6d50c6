/*
 * Action that reports Success on every update without acting on the node.
 */
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/State")]
	public class ActionINodeControllableInit : ActionINodeSkillable
	{
		public override TaskStatus OnUpdate()
		{
			return TaskStatus.Success;
		}
	}
}
