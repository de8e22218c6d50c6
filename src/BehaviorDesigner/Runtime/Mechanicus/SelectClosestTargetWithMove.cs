/*
 * Picks the action whose destination has the smallest BFS totalDistance, so the shortest walk wins
 * rather than the straight-line distance.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Select")]
	public class SelectClosestTargetWithMove : SelectTarget
	{
		public SelectClosestTargetWithMove()
		{
		}

		protected override void ChooseTarget()
		{
			float minDistance = float.MaxValue;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				// Every action must have a Destination. Ties go to the later action.
				if (targetAction.Destination.totalDistance > minDistance) continue;
				minDistance = targetAction.Destination.totalDistance;
				targetActionSelected = targetAction;
			}
		}
	}
}
