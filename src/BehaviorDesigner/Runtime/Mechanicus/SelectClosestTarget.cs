/*
 * Picks the action whose target center is nearest to the unit's center.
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
	public class SelectClosestTarget : SelectTarget
	{
		public SelectClosestTarget()
		{
		}

		protected override void ChooseTarget()
		{
			float minDistance = float.MaxValue;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				float distance = Vector3.Distance(nodeSkillable.GetCenterPosition(), targetAction.GetTarget().GetCenterPosition());
				// Equal distances are not skipped, so the last of several tied actions is the one
				// kept.
				if (distance > minDistance) continue;
				minDistance = distance;
				targetActionSelected = targetAction;
			}
		}
	}
}
