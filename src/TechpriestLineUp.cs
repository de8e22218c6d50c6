/*
 * At start, initializes each listed customization model and dresses the first seven in fixed looks
 * so they can be compared side by side. Entry i wears the variant matching its index on all four
 * slots: 0 DEFAULT, 1 A, 2 B, and so on up to 6 F. Every look uses no equipment at level 1.
 * Entries past index 6 are initialized but get no Show calls.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Data.Customizations;
using UnityEngine;
using Random = UnityEngine.Random;

public class TechpriestLineUp : MonoBehaviour
{
	public List<CustomizationTechpriestModel> techpriests;
	
	private void Start()
	{
		for (int i = 0; i < techpriests.Count; i++)
		{
			var tp = techpriests[i];
			// Initialize runs on every entry before any of its Show calls.
			tp.Initialize();
			// The index picks the look, so reordering the list changes who wears what.
			switch (i)
			{
				case 0:
					tp.Show(SLOT.HEAD, SLOT_ITEM.DEFAULT, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.ARMS, SLOT_ITEM.DEFAULT, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.TORSO, SLOT_ITEM.DEFAULT, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.LEGS, SLOT_ITEM.DEFAULT, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					break;
				case 1:
					tp.Show(SLOT.HEAD, SLOT_ITEM.A, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.ARMS, SLOT_ITEM.A, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.TORSO, SLOT_ITEM.A, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.LEGS, SLOT_ITEM.A, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					break;
				case 2:
					tp.Show(SLOT.HEAD, SLOT_ITEM.B, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.ARMS, SLOT_ITEM.B, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.TORSO, SLOT_ITEM.B, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.LEGS, SLOT_ITEM.B, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					break;
				case 3:
					tp.Show(SLOT.HEAD, SLOT_ITEM.C, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.ARMS, SLOT_ITEM.C, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.TORSO, SLOT_ITEM.C, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.LEGS, SLOT_ITEM.C, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					break;
				case 4:
					tp.Show(SLOT.HEAD, SLOT_ITEM.D, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.ARMS, SLOT_ITEM.D, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.TORSO, SLOT_ITEM.D, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.LEGS, SLOT_ITEM.D, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					break;
				case 5:
					tp.Show(SLOT.HEAD, SLOT_ITEM.E, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.ARMS, SLOT_ITEM.E, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.TORSO, SLOT_ITEM.E, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.LEGS, SLOT_ITEM.E, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					break;
				case 6:
					tp.Show(SLOT.HEAD, SLOT_ITEM.F, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.ARMS, SLOT_ITEM.F, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					tp.Show(SLOT.TORSO, SLOT_ITEM.F, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					// Entry 6 differs from the pattern: its legs use variant A rather than F.
					tp.Show(SLOT.LEGS, SLOT_ITEM.A, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
					break;
			}
		}
	}
}
