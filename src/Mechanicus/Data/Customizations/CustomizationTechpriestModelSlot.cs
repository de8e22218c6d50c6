/*
 * Groups the alternative items of one model slot and keeps the item whose slotItem matches the
 * selection visible while hiding the others. Cache forwards to each item. Initialize then indexes
 * the items by SLOT_ITEM in cachedSlotItems and hands each item this slot. Two fields hold the
 * selection state. slotItem is set by Show(SLOT_ITEM) and read by the equipment Show.
 * savedSlotItem is set by Save(SLOT_ITEM) and read by the equipment Save and by ShowSavedModel.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Data.Customizations;
using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.Utils.Renderers;
using UnityEngine.Animations;
using ZenveVik.Utils;


namespace Mechanicus.Data.Customizations
{
	[Serializable]
	public class CustomizationTechpriestModelSlot
	{
		public SLOT slot;

		[SerializeField]
		List<CustomizationTechpriestModelSlotItem> items;
		Dictionary<SLOT_ITEM, CustomizationTechpriestModelSlotItem> cachedSlotItems;
		SLOT_ITEM slotItem;
		SLOT_ITEM savedSlotItem;
		
		public CustomizationTechpriestModelSlot()
		{
			
		}

		public void Initialize(CustomizationTechpriestModel model)
		{
			this.cachedSlotItems = new Dictionary<SLOT_ITEM, CustomizationTechpriestModelSlotItem>();
			foreach (CustomizationTechpriestModelSlotItem item in this.items)
			{
				// Add throws if two items in the list share a slotItem value.
				this.cachedSlotItems.Add(item.slotItem, item);
				
				item.Initialize(model, this);
			}
		}

		public void Cache(CustomizationTechpriestModel model)
		{
			foreach (CustomizationTechpriestModelSlotItem item in this.items)
			{
				item.Cache(model);
			}
		}

		public void Save(SLOT_ITEM slotItem)
		{
			savedSlotItem = slotItem;
		}
		
		// Save Equipment for later use
		public void Save(EQUIPMENT equipment, EQUIPMENT_LEVEL level)
		{
			// Until Save(SLOT_ITEM) runs, savedSlotItem holds the enum's default value. A pair
			// saved for a slot item with no matching entry is dropped silently.
			if (!cachedSlotItems.ContainsKey(savedSlotItem))
				return;

			cachedSlotItems[savedSlotItem].Save(equipment, level);
		}
		
		// Show one component under the main model
		// All materials are the same
		public void Show(SLOT_ITEM slotItem, Material material = null)
		{
			this.slotItem = slotItem;
			// Matching compares slotItem values, so every item with the chosen value is shown and
			// every other item is hidden.
			foreach (CustomizationTechpriestModelSlotItem item in this.items)
			{
				if (item.slotItem == slotItem)
				{
					item.Show(material);
				}
				else
				{
					item.Hide();
				}
			}
		}
		
		// Show one component of equipment of input (ex: SMG hand mesh for left hand)
		// With their respective materials
		public void Show(EQUIPMENT equipment, EQUIPMENT_LEVEL level, Material material = null)
		{
			// Routes to the item last chosen by Show(SLOT_ITEM), passing this slot so tentacle
			// slots look up L_ or R_ prefixed props. The indexer throws if no item has that key.
			cachedSlotItems[slotItem].Show(equipment, level, material, this.slot);
		}

		public void ShowSavedModel()
		{
			// Re-selects the saved item first so its base meshes show and the others hide, then
			// replays that item's own saved equipment.
			Show(savedSlotItem);
			cachedSlotItems[savedSlotItem].ShowSavedModel();
		}

		public override string ToString()
		{
			return base.ToString() + " " + slot;
		}
	}
}
