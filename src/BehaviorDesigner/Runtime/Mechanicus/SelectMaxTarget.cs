/*
 * Picks the action with the most entries in TargetInfos.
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
	public class SelectMaxTarget : SelectTarget
	{
		public SelectMaxTarget()
		{
		}

		protected override void ChooseTarget()
		{
			int max = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				if (targetAction.TargetInfos == null) continue;
				int count = targetAction.TargetInfos.Count;
				// A strict greater-than is needed, so the first of several tied counts wins.
				// Actions with a null or empty list are never picked.
				if (max >= count) continue;
				max = count;
				targetActionSelected = targetAction;
			}
		}
	}
}
