/*
 * Picks the action whose scarab trap node is nearest to the unit's center.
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
	public class SelectClosestScarabTrap : SelectTarget
	{
		public SelectClosestScarabTrap()
		{
		}

		protected override void ChooseTarget()
		{
			float minDistance = float.MaxValue;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				float distance = Vector3.Distance(nodeSkillable.GetCenterPosition(), targetAction.TargetNodeScarabsTrapInfo.GetTarget().Node.Position);
				// Only greater distances are skipped, so when distances are equal the later action
				// replaces the earlier one.
				if (distance > minDistance) continue;
				minDistance = distance;
				targetActionSelected = targetAction;
			}
		}
	}
}
