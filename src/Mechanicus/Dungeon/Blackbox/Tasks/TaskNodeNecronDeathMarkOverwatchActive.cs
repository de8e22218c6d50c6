/*
 * Points a Death Mark node's overwatch at a new target: it first tears down any existing
 * overwatch, then records activation with the target position, then rebuilds and arms the trigger
 * area through the refresh task.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeNecronDeathMarkOverwatchActive : TaskItem<NodeNecronDeathMark>
	{
		private Vector3 targetPosition;

		public TaskNodeNecronDeathMarkOverwatchActive(NodeNecronDeathMark node, Vector3 targetPosition) : base(node)
		{
			this.targetPosition = targetPosition;
		}

		public override IEnumerator Execute()
		{
			yield return Execute(new TaskNodeNecronDeathMarkOverwatchDeactive(item));
			AddAction(new ActionNodeNecronDeathMarkOverwatchActive(item, targetPosition));
			yield return Execute(new TaskNodeNecronDeathMarkOverwatchRefresh(item));
		}
	}
}
