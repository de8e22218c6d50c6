/*
 * Repairs the hit's target. It queues the repair action with the hit info, runs a global battle
 * refresh flagged for that repair, then refreshes the turn-order entity UI. The target is read
 * from hitInfo rather than from the task's own item.
 */
using System.Collections;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeDestroyableRepair : TaskItem<INodeDestroyable>
{
	private IHitInfo hitInfo;

	public TaskINodeDestroyableRepair(INodeDestroyable nodeDestroyable, IHitInfo hitInfo)
		: base(nodeDestroyable)
	{
		this.hitInfo = hitInfo;
	}

	public override IEnumerator Execute()
	{
		INodeDestroyable target = hitInfo.GetInfo().GetTarget();
		if (target != null)
		{
		}
		AddAction(new ActionINodeDestroyableRepairMech(hitInfo.GetInfo().GetTarget(), hitInfo));
		yield return Execute(new TaskBattleGlobalRefresh().SetRepair(hitInfo.GetInfo().GetTarget()));
		AppendStep(new StepUITurnEntitiesRefresh());
	}
}
