/*
 * Chooses in two passes. The first picks the action whose target is nearest to the unit. The
 * second keeps that target but switches to the action, among those with a destination, whose
 * destination lies nearest the target's center.
 */
using System;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Select")]
	public class SelectClosestTargetAndClosestMove : SelectTarget
	{
		
		public SelectClosestTargetAndClosestMove()
		{
		}

		protected override void ChooseTarget()
		{
			float minDistance = float.MaxValue;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				// The first pass only fixes which target is chosen. Ties go to the later action.
				float distance = Vector3.Distance(nodeSkillable.GetCenterPosition(), targetAction.TargetDestroyableInfo.GetTarget().GetCenterPosition());
				if (distance > minDistance) continue;
				minDistance = distance;
				targetActionSelected = targetAction;
			}

			if (sharedTargetActionSelected == null) return;

			minDistance = float.MaxValue;
			// The second pass considers only actions aimed at the same target object as the first
			// pick.
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				if (targetAction.TargetDestroyableInfo.GetTarget() != targetActionSelected.TargetDestroyableInfo.GetTarget()) continue;
				// Actions without a destination are skipped. If none of them has one, the
				// first-pass choice stays.
				if (targetAction.Destination == null) continue;
				float distance = Vector3.Distance(targetAction.Destination.node.Position, targetAction.TargetDestroyableInfo.GetTarget().GetCenterPosition());
				if(distance > minDistance) continue;
				minDistance = distance;
				targetActionSelected = targetAction;
			}
		}
	}
}
