/*
 * Succeeds only when the node is a NodeNecronCtan whose data marks it activated; any other node,
 * or none, fails.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Ctan")]
	public class CtanActivated : ConditionalINodeSkillable
	{
		public override TaskStatus OnUpdate()
		{
			NodeNecronCtan ctan = nodeSkillable as NodeNecronCtan;
			if (ctan == null)
				return TaskStatus.Failure;

			if (ctan.data.isActivated)
				return TaskStatus.Success;
			
			return TaskStatus.Failure;
		}
	}
}
