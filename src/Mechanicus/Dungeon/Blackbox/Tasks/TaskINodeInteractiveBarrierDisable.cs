/*
 * Opens a barrier by queuing its disable action and marking the barrier's node data walkable
 * straight away.
 */
using System.Collections;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeInteractiveBarrierDisable : TaskINodeInteractive<NodeBarrier>
{
	public override IEnumerator Execute()
	{
		AddAction(new ActionNodeBarrierDisable(nodeInteractive));
		nodeInteractive.data.SetWalkable(true);
		yield break;
	}
}
