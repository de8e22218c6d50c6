/*
 * Picks the action whose target has the least HEALTH.
 */
using System;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Select")]
	public class SelectLowestLifeTarget : SelectTarget
	{
		public SelectLowestLifeTarget()
		{
		}

		protected override void ChooseTarget()
		{
			// Starting at int.MaxValue means the first action always qualifies. After that, ties
			// go to the later action.
			int minHealth = int.MaxValue;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				int health = targetAction.TargetDestroyableInfo.GetTarget().GetLife().Get(EntityLife.TYPE.HEALTH);
				if(health > minHealth) continue;
				minHealth = health;
				targetActionSelected = targetAction;
			}
		}
	}
}
