/*
 * Picks the action whose target is farthest from the mean center of all the listed targets, that
 * is, the target most apart from the rest.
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
	public class SelectLoneliestTarget : SelectTarget
	{
		public SelectLoneliestTarget()
		{
		}

		protected override void ChooseTarget()
		{
			float maxDistance = 0;
			Vector3 averagePosition = new Vector3();
			float length = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				// A target named by several actions is added once for each of them, which pulls
				// the mean toward it.
				averagePosition += targetAction.TargetDestroyableInfo.GetTarget().GetCenterPosition();
				length++;
			}

			// On an empty list this divides by 0 and gives NaN, but the next loop then has nothing
			// to visit, so no action is chosen.
			averagePosition /= length;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				float distance = Vector3.Distance(averagePosition, targetAction.TargetDestroyableInfo.GetTarget().GetCenterPosition());
				// Ties go to the later action.
				if (distance < maxDistance) continue;
				maxDistance = distance;
				targetActionSelected = targetAction;
			}
		}
	}
}
