/*
 * Picks the action whose target has the most HEALTH.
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
	public class SelectHighestLifeTarget : SelectTarget
	{
		public SelectHighestLifeTarget()
		{
		}

		protected override void ChooseTarget()
		{
			// Starting at int.MinValue means the first action always qualifies. After that, ties
			// go to the later action.
			int maxHealth = int.MinValue;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				int health = targetAction.TargetDestroyableInfo.GetTarget().GetLife().Get(EntityLife.TYPE.HEALTH);
				if(health < maxHealth) continue;
				maxHealth = health;
				targetActionSelected = targetAction;
			}
		}
	}
}
