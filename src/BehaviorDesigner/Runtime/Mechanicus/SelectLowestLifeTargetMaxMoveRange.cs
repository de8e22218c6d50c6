/*
 * First finds the target with the least HEALTH, then picks, among that target's actions, the one
 * whose destination is farthest from the target's nearest grid node.
 */
using System;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Select")]
	public class SelectLowestLifeTargetMaxMoveRange : SelectTarget
	{
		public SelectLowestLifeTargetMaxMoveRange()
		{
		}

		protected override void ChooseTarget()
		{
			INodeDestroyable lowestLife = null;
			int minHealth = int.MaxValue;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				int health = targetAction.TargetDestroyableInfo.GetTarget().GetLife().Get(EntityLife.TYPE.HEALTH);
				// Ties in health go to the later action's target. The action itself is chosen by
				// the second loop.
				if(health > minHealth) continue;
				minHealth = health;
				lowestLife = targetAction.TargetDestroyableInfo.GetTarget();
			}

			float maxDistanceMoveNode = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				// Actions for other targets are ignored. Each remaining action must have a
				// Destination.
				if (targetAction.TargetDestroyableInfo.GetTarget() != lowestLife) continue;
				float distanceToGridNode = Vector3.Distance(targetAction.Destination.node.Position, targetAction.TargetDestroyableInfo.GetTarget().GridNode.Position);
				// The value starts as the distance to the target's GridNode and is lowered by each
				// node from GetGridNodes.
				float minDistance = distanceToGridNode;
				// After this loop, minDistance holds the distance to the nearest node returned by
				// GetGridNodes.
				foreach (GridNode gridNode in ((INode)targetAction.TargetDestroyableInfo.GetTarget()).GetGridNodes())
				{
					minDistance = Math.Min(minDistance, Vector3.Distance(targetAction.Destination.node.Position, gridNode.Position));
					if (minDistance < maxDistanceMoveNode) continue;
				}

				// Equal values pass, so for minima of 2, 4 and 4 the last action is kept.
				if (minDistance < maxDistanceMoveNode) continue;
				
				maxDistanceMoveNode = minDistance;
				targetActionSelected = targetAction;
			}
		}
	}
}
