/*
 * Closes a barrier by queuing its enable action and marking the barrier's node data not walkable
 * straight away.
 */
using System.Collections;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeInteractiveBarrierEnable : TaskINodeInteractive<NodeBarrier>
{
	public override IEnumerator Execute()
	{
		AddAction(new ActionNodeBarrierEnable(nodeInteractive));
		nodeInteractive.data.SetWalkable(false);
		yield break;
	}
}
