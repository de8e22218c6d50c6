/*
 * Builds the deploy screen's slots from the saved team and reports the chosen roster. Initialize
 * clears both containers, creates as many techpriest and support slots as the save allows, fills
 * them in order, and wires each slot's click and remove events. A click opens the shared selector
 * with candidate entities, and the choice lands in the slot remembered in currentSlot. Every slot
 * creation, selection and removal raises onAddTroop. GetEntityToDeploy returns techpriests first,
 * then freshly created support units.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Saves;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeployTroopSelect : MonoBehaviour
    {
        public UIArkMechDeployEntitySelector selector;
        public UIArkMechDeployEntitySlot entitySlotPrefab;
        public UIArkMechDeployTechpriestSlot techpriestSlotPrefab;
        public RectTransform techpriestsSlotContainer;
        public RectTransform supportsSlotContainer;

        private List<UIArkMechDeployEntitySlot> techpriestSlots = new List<UIArkMechDeployEntitySlot>();
        private List<UIArkMechDeployEntitySlot> supportSlots = new List<UIArkMechDeployEntitySlot>();
        private UIArkMechDeployEntitySlot currentSlot;
        public event Action onAddTroop;

        public void Initialize()
        {
            // The selector starts hidden and only appears once OpenSelector finds at least one
            // candidate.
            selector.gameObject.SetActive(false);
            for(int i = techpriestsSlotContainer.childCount - 1; i >= 0; i--)
            {
                Destroy(techpriestsSlotContainer.GetChild(i).gameObject);
            }
            for(int i = supportsSlotContainer.childCount - 1; i >= 0; i--)
            {
                Destroy(supportsSlotContainer.GetChild(i).gameObject);
            }
            techpriestSlots.Clear();
            supportSlots.Clear();

            SaveDataArkMechanicusTeam team = SaveManager.Get().dataArk.team;
            for(int i = 0; i < team.nbTechpriestSlots; i++)
            {
                UIArkMechDeployEntitySlot instance = Instantiate(techpriestSlotPrefab, techpriestsSlotContainer);
                instance.onClicked += OnClickTechpriest;
                instance.onRemoved += OnRemoved;

                // Slots beyond the number of saved techpriests stay empty. With 3 slots and 2
                // techpriests, the third slot has no data.
                if(i < team.techpriestsData.Count)
                {
                    instance.Populate(team.techpriestsData[i]);
                }

                // The event fires before the slot is added to its list, so a listener reading the
                // slot lists at that moment does not yet see this slot.
                onAddTroop?.Invoke();
                techpriestSlots.Add(instance);
            }
            for (int i = 0; i < team.nbTroopSlots; i++)
            {
                UIArkMechDeployEntitySlot instance = Instantiate(entitySlotPrefab, supportsSlotContainer);
                instance.onClicked += OnClickTroop;
                instance.onRemoved += OnRemoved;

                // The best available troops are fetched again for each slot, and slot i takes
                // entry i of that list.
                List<EntityData> availableTroops = team.GetBestAvailableTroops();
                if (i < availableTroops.Count)
                {
                    instance.Populate(availableTroops[i]);
                }

                onAddTroop?.Invoke();
                supportSlots.Add(instance);
            }
        }

        private void OnClickTechpriest(EntityData data, UIArkMechDeployEntitySlot slot)
        {
            SaveDataArkMechanicusTeam ark = SaveManager.Get().dataArk.team;

            List<EntityData> availableTroops = new List<EntityData>();
            availableTroops.AddRange(ark.techpriestsData.ConvertAll((TechpriestData t) => (EntityData)t));
            // Candidates are all saved techpriests minus those already in any techpriest slot, the
            // clicked slot included. With 4 saved and 2 slotted, 2 are offered. An empty slot
            // yields null, which removes nothing.
            foreach (UIArkMechDeployEntitySlot techpriestSlot in techpriestSlots)
            {
                availableTroops.Remove(techpriestSlot.GetData());
            }

            OpenSelector(slot, availableTroops);
        }

        private void OnClickTroop(EntityData data, UIArkMechDeployEntitySlot slot)
        {
            OpenSelector(slot, SaveManager.Get().dataArk.team.GetBestAvailableTroops());
            
        }

        private void OpenSelector(UIArkMechDeployEntitySlot slot, List<EntityData> entities)
        {
            // An empty candidate list leaves the selector closed and currentSlot unchanged.
            if (entities.Count <= 0) return;

            selector.Pop(entities, OnSelected);
            // currentSlot is assigned after Pop returns, so OnSelected depends on the choice
            // arriving later through the callback.
            this.currentSlot = slot;
        }

        private void OnSelected(EntityData data)
        {
            currentSlot.Populate(data);
            onAddTroop?.Invoke();
        }

        private void OnRemoved()
        {
            onAddTroop?.Invoke();
        }

        public List<EntityData> GetEntityInSlots(List<UIArkMechDeployEntitySlot> slots)
        {
            List<EntityData> entities = new List<EntityData>();

            foreach(UIArkMechDeployEntitySlot slot in slots)
            {
                EntityData data = slot.GetData();
                if (data != null)
                {
                    entities.Add(data);
                }
            }

            return entities;
        }

        public List<TechpriestData> GetTechpriests()
        {
            // Empty slots are skipped and the order follows the slots. Any entry that is not a
            // TechpriestData becomes null through the as cast.
            return GetEntityInSlots(techpriestSlots).ConvertAll((EntityData p) => p as TechpriestData);
        }

        public List<EntityData> GetEntityToDeploy()
        {
            List<EntityData> entities = new List<EntityData>();
            entities.AddRange(GetEntityInSlots(supportSlots));
            // Each support is deployed as a new unit of the tier its slot shows.
            for (int i = 0; i < entities.Count; i++)
            {
                entities[i] = EntityData.Create(entities[i].baseData);
            }
            // Techpriests are inserted at the front after the loop, so they keep their saved
            // instances rather than being recreated. For example, 2 techpriests and 3 supports end
            // up at indices 0-1 and 2-4.
            entities.InsertRange(0, GetEntityInSlots(techpriestSlots));
            return entities;
        }
    }
}
