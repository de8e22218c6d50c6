/*
 * Brings a destroyed node back. It waits for the timeline to empty, queues the revive action and
 * restarts a Canoptek Wraith's presence sound. It refreshes tactical points if the node holds any,
 * then refreshes the node state and the battle as a revive.
 */
using System.Collections;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeDestroyableRevive : TaskItem<INodeDestroyable>
{
	public TaskINodeDestroyableRevive(INodeDestroyable nodeDestroyable)
		: base(nodeDestroyable)
	{
	}

	public override IEnumerator Execute()
	{
		yield return WaitUntilTimelineEmpty.Default;
		AddAction(new ActionINodeDestroyableRevive(item));
		if (item is NodeNecronCanoptekWraith wraith && wraith != null)
		{
			AppendStep(new StepFmodEventInstanceStart(wraith.sfxPresenceEvent));
		}
		if (item is INodeTacticalPointCollectable nodeTactical)
		{
			yield return Execute(new TaskINodeTacticalPointRefresh(nodeTactical));
		}
		yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));
		yield return Execute(new TaskBattleGlobalRefresh().SetRevive(item));
		// Blocks until the timeline has emptied again, so the caller resumes only after the revive
		// steps have played.
		yield return WaitUntilTimelineEmpty.Default;
	}
}
