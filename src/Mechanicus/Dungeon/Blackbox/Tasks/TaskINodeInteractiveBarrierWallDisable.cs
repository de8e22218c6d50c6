/*
 * Opens a barrier wall by queuing its disable action and marking the wall's node data walkable
 * straight away, like the plain barrier's disable task.
 */
using System.Collections;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeInteractiveBarrierWallDisable : TaskINodeInteractive<NodeBarrierWall>
{
	public override IEnumerator Execute()
	{
		AddAction(new ActionNodeBarrierWallDisable(nodeInteractive));
		nodeInteractive.data.SetWalkable(true);
		yield break;
	}
}
