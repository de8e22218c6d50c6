/*
 * Knocks out a destroyable node by queuing its knockout action. A node holding tactical points has
 * them refreshed and then offered for collection before the node's state is refreshed.
 */
using System.Collections;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeDestroyableKnockOut : TaskItem<INodeDestroyable>
{
	public TaskINodeDestroyableKnockOut(INodeDestroyable nodeDestroyable)
		: base(nodeDestroyable)
	{
	}

	public override IEnumerator Execute()
	{
		AddAction(new ActionINodeDestroyableKnockout(item));
		if (item is INodeTacticalPointCollectable nodeTactical)
		{
			yield return Execute(new TaskINodeTacticalPointRefresh(nodeTactical));
			yield return Execute(new TaskINodeTacticalPointTryCollect(nodeTactical));
		}
		yield return Execute(new TaskNodeRefreshState(item.Get(), true, false));
	}
}
