/*
 * Picks the action whose collectable target has the highest tactical point value.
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
	public class SelectBestCollectableTarget : SelectTarget
	{
		public SelectBestCollectableTarget()
		{
		}

		protected override void ChooseTarget()
		{
			int maxTP = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				TargetTacticalPointCollectableInfo targetDestroyableInfo = targetAction.TargetCollectableInfo;
				// Because the check is a strict greater-than, the first of several equal maxima
				// wins. If every value is 0 or less, this method leaves targetActionSelected
				// unchanged.
				if (targetDestroyableInfo.GetTarget().GetTacticalPoint() > maxTP)
				{
					maxTP = targetDestroyableInfo.GetTarget().GetTacticalPoint();
					targetActionSelected = targetAction;
				}
			}
		}
	}
}
