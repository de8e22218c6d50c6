/*
 * Picks the action whose target has the largest sum of energetic and physical armor.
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
	public class SelectMostArmorTarget : SelectTarget
	{
		public SelectMostArmorTarget()
		{
		}

		protected override void ChooseTarget()
		{
			float maxPhysicalArmor = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				// Both armor types are added together despite the variable name. For example, 3
				// energetic plus 4 physical gives 7.
				float physicalArmor = targetAction.TargetDestroyableInfo.GetTarget().GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC) + targetAction.TargetDestroyableInfo.GetTarget().GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL);
				// Equal sums replace the earlier pick. Because the maximum starts at 0, a sum
				// below zero is never picked.
				if (maxPhysicalArmor > physicalArmor) continue;
				maxPhysicalArmor = physicalArmor;
				targetActionSelected = targetAction;
			}
		}
	}
}
