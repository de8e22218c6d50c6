/*
 * AI turn control for a node. Execute only queues a select action and ends, Deactivate queues the
 * matching unselect, and Activate does nothing.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeControllableControlAi : TaskItem<INodeControllable>, ITaskActive
	{
		public TaskINodeControllableControlAi(INodeControllable nodeControllable) : base(nodeControllable)
		{
		}

		public override IEnumerator Execute()
		{
			AddAction(new ActionINodeControllableSelect(item));
			yield break;
		}

		void ITaskActive.Activate()
		{
		}

		void ITaskActive.Deactivate()
		{
			AddAction(new ActionINodeControllableUnSelect(item));
		}
	}
}
