/*
 * Begin-turn task for a controllable node that currently does nothing: Execute ends at once
 * without actions or subtasks.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeControllableBeginTurn : TaskItem<INodeControllable>
	{
		public TaskINodeControllableBeginTurn(INodeControllable nodeControllable) : base(nodeControllable)
		{
		}

		public override IEnumerator Execute()
		{
			yield break;
		}
	}
}
