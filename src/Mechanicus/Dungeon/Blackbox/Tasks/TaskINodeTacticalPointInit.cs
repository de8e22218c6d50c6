/*
 * Sets a collectable item's starting state by queuing an enable action when the collection
 * constraints allow collecting, and a disable action otherwise. No steps are appended and the
 * coroutine yields nothing, so this task only contributes actions.
 */
using System.Collections;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeTacticalPointInit : TaskINodeTacticalPointItem
	{
		public TaskINodeTacticalPointInit(INodeTacticalPointCollectable node)
			: base(node)
		{
		}

		public override IEnumerator Execute()
		{
			if (SearchINodeTacticalPointCollectableConstraints.CanBeCollected(item))
			{
				AddAction(new ActionINodeTacticalPointCollectableEnable(item));
			}
			else
			{
				AddAction(new ActionINodeTacticalPointCollectableDisable(item));
			}
			yield break;
		}
	}
}
