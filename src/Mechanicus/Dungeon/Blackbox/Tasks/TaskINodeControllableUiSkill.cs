/*
 * Abstract base for UI skill tasks on a controllable node. Its default Execute ends at once, so a
 * subclass that does not override it does nothing.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskINodeControllableUiSkill : TaskItem<INodeControllable>
	{
		protected TaskINodeControllableUiSkill(INodeControllable nodeControllable) : base(nodeControllable)
		{
		}

		public override IEnumerator Execute()
		{
			yield break;
		}
	}
}
