/*
 * Picks the action whose target center is farthest from the unit's center.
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
	public class SelectFurthestTarget : SelectTarget
	{
		public SelectFurthestTarget()
		{
		}

		protected override void ChooseTarget()
		{
			float maxDistance = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				float distance = Vector3.Distance(nodeSkillable.GetCenterPosition(), targetAction.TargetDestroyableInfo.GetTarget().GetCenterPosition());
				// Equal distances pass the check, so the later of two tied actions wins. A
				// distance of 0 can still be picked because maxDistance starts at 0.
				if (distance < maxDistance) continue;
				maxDistance = distance;
				targetActionSelected = targetAction;
			}
		}
	}
}
