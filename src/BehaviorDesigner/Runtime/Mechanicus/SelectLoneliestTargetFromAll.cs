/*
 * Chooses the action whose target center is farthest from the average of all target centers in
 * sharedTargetActions.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Select")]
	public class SelectLoneliestTargetFromAll : SelectTarget
	{
		public SelectLoneliestTargetFromAll()
		{
		}

		protected override void ChooseTarget()
		{
			float maxDistance = 0;
			Vector3 averagePosition = new Vector3();
			float length = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				// The average is taken over actions, not distinct targets, so a target that
				// appears in more actions weighs more. For example, a target listed twice counts
				// double.
				averagePosition += targetAction.TargetDestroyableInfo.GetTarget().GetCenterPosition();
				length++;
			}

			// When the list is empty the divisor is 0, but no action is visited afterward, so the
			// selection is not changed.
			averagePosition /= length;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				float distance = Vector3.Distance(averagePosition, targetAction.TargetDestroyableInfo.GetTarget().GetCenterPosition());
				// Equal distances replace the earlier pick.
				if (distance < maxDistance) continue;
				maxDistance = distance;
				targetActionSelected = targetAction;
			}
		}
	}
}
