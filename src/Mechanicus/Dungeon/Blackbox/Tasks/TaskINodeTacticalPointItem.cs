/*
 * Base task that holds an INodeTacticalPointCollectable as its item. Its default Execute only acts
 * when the item is a NodeTacticalPointNecronArchive, forwarding it to a virtual overload that does
 * nothing here. Subclasses that override Execute() itself bypass this dispatch.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeTacticalPointItem : TaskItem<INodeTacticalPointCollectable>
	{
		public TaskINodeTacticalPointItem(INodeTacticalPointCollectable node)
			: base(node)
		{
		}

		public override IEnumerator Execute()
		{
			NodeTacticalPointNecronArchive nodeTacticalPointNecronArchive = item as NodeTacticalPointNecronArchive;
			if (nodeTacticalPointNecronArchive != null)
			{
				yield return Execute(nodeTacticalPointNecronArchive);
			}
		}

		protected virtual IEnumerator Execute(NodeTacticalPointNecronArchive node)
		{
			yield break;
		}
	}
}
