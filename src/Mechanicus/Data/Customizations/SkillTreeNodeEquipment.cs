/*
 * A node whose first point picks an equipment slot and whose later points unlock successive
 * blueprints from that slot's list in the shared equipments dictionary. Spent points equal the
 * number of unlocked blueprints. With 3 points, entries 0 to 2 are unlocked and entry 2 is
 * current. The used-slot list from the branch removes already chosen slots from the ones offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Data.Customizations
{
	public class SkillTreeNodeEquipment : SkillTreeNode
	{
		List<SLOT> usedSlots;

		[HideInInspector]
		public Dictionary<SLOT, List<Blueprint>> equipments;

		public bool SelectSlot(SLOT selected)
		{
			// Stores the slot and spends a point in one step, which IsSlotChosen and GetUsedSlots
			// rely on.
			GetData().chosenSlot = selected;
			
			AddPointSpent();

			return true;
		}

		public bool AddPoint()
		{
			if (GetSpentPoint() < 1)
			{
				Debug.Log($"{this}: Can't add point, you have to select a slot first");
				return false;
			}
			else 
			{
				// Full when points reach the chosen list's length, e.g. a list of 3 accepts up to
				// 3 points. The indexer throws if the slot is not a key.
				if (GetSpentPoint() >= equipments[GetData().chosenSlot].Count) {
					Debug.Log($"{this}: node is full");
					return false;
				}
			}
			AddPointSpent();

			return true;
		}

		public Blueprint GetCurrentEquipment()
		{
			SLOT slot = GetChosenSlot();
			int index = GetSpentPoint() - 1;
			// Clamps only the low end. With 0 points, index -1 becomes 0, so the first blueprint
			// is returned before any point is spent.
			index = Mathf.Clamp(index, 0, index);
			List <Blueprint> tmp;
			if (equipments.TryGetValue(slot, out tmp) == false) return null;
			if (tmp == null || tmp.Count == 0) return null;
			// An index past the end of the list falls back to the first entry.
			if (index >= tmp.Count)
				index = 0;
			return tmp[index];
		}

		public SLOT GetChosenSlot()
		{
			return GetData().chosenSlot;
		}

		public bool IsSlotChosen()
		{
			return GetSpentPoint() > 0;
		}

		public bool IsFull()
		{
			if(GetSpentPoint() <= 0)
			{
				return false;
			}

			var count = equipments[GetChosenSlot()].Count;
			return GetSpentPoint() == count;
		}

		public void SetUsedSlots(List<SLOT> usedSlots)
		{
			this.usedSlots = usedSlots;
		}

		public List<SLOT> GetAvailableSlots()
		{
			var list = equipments.Keys.ToList();
			// Removes every slot in the branch's used list, this node's own choice included.
			list.RemoveAll(s => usedSlots.Contains(s));
			return list;
		}

		public List<Blueprint> GetUnlockedEquipments()
		{
			List<Blueprint> unlocked = new List<Blueprint>();

			if (GetSpentPoint() > 0)
			{
				var chosenEquipments = equipments[GetData().chosenSlot];
				if(chosenEquipments != null)
				{
					for (int i = 0; i < GetSpentPoint(); i++)
					{
						// Points beyond the list length add nothing, so at most Count blueprints
						// are returned.
						if (chosenEquipments.Count > i)
						{
							unlocked.Add(chosenEquipments[i]);
						}
					}
				}
			}

			return unlocked;
		}
	}
}
