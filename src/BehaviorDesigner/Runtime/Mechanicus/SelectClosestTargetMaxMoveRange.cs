/*
 * Picks the nearest target to the unit, then chooses among that target's actions. It keeps the
 * action whose destination is farthest from the target's nearest grid node. For example, if three
 * destinations lie at distances 1, 3 and 2 from the target, the one at 3 wins.
 */
using System;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Select")]
	public class SelectClosestTargetMaxMoveRange : SelectTarget
	{
		public SelectClosestTargetMaxMoveRange()
		{
		}

		protected override void ChooseTarget()
		{
			float minDistance = float.MaxValue;
			INode targetClosest = null;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				float distance = Vector3.Distance(nodeSkillable.GetCenterPosition(), targetAction.TargetDestroyableInfo.GetTarget().GetCenterPosition());
				// Ties go to the later action. targetClosest records the target object of the
				// current best action.
				if (distance > minDistance) continue;
				minDistance = distance;
				targetActionSelected = targetAction;
				targetClosest = targetAction.GetTarget();
			}

			if (sharedTargetActionSelected == null) return;

			// Starting at 0 means the first candidate always passes, since any distance is at
			// least 0.
			float maxDistanceMoveNode = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				if (targetAction.TargetDestroyableInfo.GetTarget() != targetClosest) continue;
				float distanceToGridNode = Vector3.Distance(targetAction.Destination.node.Position, targetAction.TargetDestroyableInfo.GetTarget().GridNode.Position);
				// minDistance is reused here. It restarts from the distance to the target's
				// GridNode, so that node counts even if GetGridNodes leaves it out.
				minDistance = distanceToGridNode;
				// After this loop, minDistance holds the distance to the nearest node returned by
				// GetGridNodes.
				foreach (GridNode gridNode in ((INode)targetAction.TargetDestroyableInfo.GetTarget()).GetGridNodes())
				{
					minDistance = Mathf.Min(minDistance, Vector3.Distance(targetAction.Destination.node.Position, gridNode.Position));
					if (minDistance < maxDistanceMoveNode) continue;
				}

				// A distance equal to the current best is not skipped, so the later of two tied
				// destinations wins.
				if (minDistance < maxDistanceMoveNode) continue;
				
				maxDistanceMoveNode = minDistance;
				targetActionSelected = targetAction;
			}
		}
	}
}
