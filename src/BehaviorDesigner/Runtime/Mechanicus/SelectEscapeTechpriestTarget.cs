/*
 * Makes the unit flee from enemy NodeTechpriest units. If the nearest one is within maxRange of
 * the unit's center, it picks the action whose destination is farthest from its nearest
 * techpriest. Otherwise it clears the selection.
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
	public class SelectEscapeTechpriestTarget : SelectTarget
	{
		/// <summary>
		/// Distance in world units, compared with the unit's center.
		/// </summary>
		public int maxRange = 5;
		
		public SelectEscapeTechpriestTarget()
		{
		}

		protected override void ChooseTarget()
		{
			float distancePlayerToTechpriest = GetMinDistanceToTechpriest(nodeSkillable.GetCenterPosition());
			// With no techpriest alive, the helper returns float.MaxValue, so the selection is
			// cleared. For example, with maxRange 5 and the nearest techpriest at 6, nothing is
			// chosen.
			if (distancePlayerToTechpriest > maxRange)
			{
				targetActionSelected = null;
				return;
			}
			
			float maxDistanceEscape = 0;
			foreach (TargetAction targetAction in sharedTargetActions.Value)
			{
				float distance = GetMinDistanceToTechpriest(targetAction.Destination.node.Position);
				// A strict greater-than keeps the first of several tied maxima. A destination at
				// distance 0 is never picked.
				if (distance > maxDistanceEscape)
				{
					maxDistanceEscape = distance;
					targetActionSelected = targetAction;
				}
			}
			
		}

		/// <summary>
		/// Returns the distance from position to the closest active, living enemy NodeTechpriest,
		/// or float.MaxValue if there is none. The enemy list is fetched again on each call.
		/// </summary>
		private float GetMinDistanceToTechpriest(Vector3 position)
		{
			var INodeControllables = SearchINodeControllableFactory.GetAllEnemyActiveAlive(nodeSkillable.GetPlayer());
			float minDistanceINodeDestroyable = float.MaxValue;
			foreach (var INodeControllable in INodeControllables)
			{
				if (INodeControllable is NodeTechpriest)
				{
					float distance = Vector3.Distance(INodeControllable.Position, position);
					if(distance < minDistanceINodeDestroyable)
						minDistanceINodeDestroyable = distance;
				}
			}

			return minDistanceINodeDestroyable;
		}
	}
}
