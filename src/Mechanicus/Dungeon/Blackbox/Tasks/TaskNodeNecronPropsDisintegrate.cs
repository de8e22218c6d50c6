/*
 * Handles a destroyed Necron prop: grants the DESTROYED reward, then runs the prop's linked
 * interactive nodes when a list is set.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeNecronPropsDisintegrate : TaskItem<NodeNecronProps>, ITaskINodeDestroyable, ITask
	{
		/// <summary>
		/// Filled by SetSource before Execute; stays null if it was never called.
		/// </summary>
		private INodePlayer source;

		public TaskNodeNecronPropsDisintegrate(NodeNecronProps node) : base(node)
		{
		}

		public override IEnumerator Execute()
		{
			yield return Execute(new TaskNodeNecronPropsGetRewards(item, source, TaskNodeNecronPropsGetRewards.STATE.DESTROYED));
			if (item.data.nodeInteractivesToTrigger != null)
			{
				yield return Execute(new TaskINodeInteractiveExecuteCustoms(item.data.nodeInteractivesToTrigger));
			}
		}

		/// <summary>
		/// Left empty; the prop held as the item is used instead.
		/// </summary>
		void ITaskINodeDestroyable.SetINodeDestroyable(INodeDestroyable nodeDestroyable)
		{
		}

		void ITaskINodeDestroyable.SetSource(INodePlayer source)
		{
			this.source = source;
		}
	}
}
