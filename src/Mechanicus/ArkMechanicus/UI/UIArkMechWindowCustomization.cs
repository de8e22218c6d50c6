/*
 * Customization window for the techpriest at techpriestIndex in the save's team list. Select loads
 * that techpriest, fills each customization slot from its equipment, opens the info and storage
 * panels, refreshes them and subscribes RefreshSkills and RefreshStorage to
 * OnSkillTreeDataChanged. Leave removes those handlers and closes the panels, so each Select
 * should be matched by a Leave. Plugging an item checks CanPlug (the item is not plugged, the slot
 * is empty and there is enough energy), writes the customization to the data, and then equips the
 * UI slot; unplugging reverses this. The next and previous buttons wrap the index and display the
 * sector again.
 */
#region
using System;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using I2.Loc;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using DG.Tweening;
using Mechanicus.ArkMechanicus.Libraries;
#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechWindowCustomization : MonoBehaviour, IArkMechWindow, IUISkillMetaContainer
    {
        /// <summary>
        /// Serialized, but Awake replaces it with the first UIArkMechEntityInfo found among the
        /// children.
        /// </summary>
        [SerializeField] private UIArkMechEntityInfo entityInfo;
        public TechpriestData techpriestData;
        /// <summary>
        /// Index into team.techpriestsData; a negative value makes Select do nothing. The refresh
        /// helpers read the techpriest through this index, not through techpriestData.
        /// </summary>
        public int techpriestIndex;
        
        [SerializeField] private Image imgBG;
        [SerializeField] private GameObject containerCustomizationSlots;
        /// <summary>
        /// Each slot in this list carries its own SLOT value, which GetCustomizationSlot and Select
        /// match against.
        /// </summary>
        [SerializeField] private List<UIArkMechCustomizationSlot> techpriestCustomizationSlots;

        [SerializeField] private UIPanel entityInfoPanel;

        public HUDTextInfo hudTextInfoTechpriestCustomization;

        [SerializeField]
        private UIArkMechCustomizationStorage storage;

        [SerializeField]
        private UIArkErrorMessage uiArkErrorMessage;

        public UIArkMechSkillTree skillTree;
        public UISkillsMeta skills;
        
        void Awake()
        {
            entityInfo = GetComponentInChildren<UIArkMechEntityInfo>();
            hudTextInfoTechpriestCustomization.Initialize();
        }

        // IArkMechWindow
        void IArkMechWindow.Init()
        {
            
        }

        bool IArkMechWindow.IsEnable()
        {
            // activeInHierarchy, so the window reports itself disabled when any of its parents is
            // inactive.
            return GetGameObject().activeInHierarchy;
        }

        void IArkMechWindow.Select()
        {
            if (techpriestIndex < 0)
                return;

            containerCustomizationSlots.SetActive(true);
            techpriestData = SaveManager.Get().dataArk.team.techpriestsData[techpriestIndex];
            techpriestData.UnlistenSkillTree();
            foreach (var customizationSlot in techpriestCustomizationSlots)
            {
                // Each slot receives the techpriest's equipment for its own SLOT; a null value
                // makes the slot's Init empty it.
                customizationSlot.Init(techpriestData.GetEquipment(customizationSlot.slot));
            }

            entityInfoPanel.Open();
            storage.Open();
            
            RefreshEntityInfo();
            RefreshSkills();
            storage.Refresh(techpriestData);
            skillTree.Populate(techpriestData);
            // The handlers are added on every Select and delegates accept duplicates, so a second
            // Select without a Leave in between would make each refresh run twice.
            techpriestData.OnSkillTreeDataChanged += RefreshSkills;
            techpriestData.OnSkillTreeDataChanged += RefreshStorage;
        }

        /// <summary>
        /// Works as a toggle: when the tree is already open it closes it instead.
        /// </summary>
        public void OpenSkillTree()
        {
            if (skillTree.state == UIArkMechSkillTree.STATE.OPEN)
            {
                CloseSkillTree();
                return;
            }
            containerCustomizationSlots.SetActive(false);
            storage.Close();
            skillTree.Open();
            imgBG.gameObject.SetActive(true);
            // DOKill stops any fade still running, so an open and a close in quick succession
            // don't fight over the alpha. The background then fades to 0.95 over 0.5 seconds.
            imgBG.DOKill();
            imgBG.DOFade(0.95f, 0.5f);
            UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubSkills.messages, SaveManager.Get().dataArk.story.tutoHubSkills);
        }

        public void CloseSkillTree()
        {
            containerCustomizationSlots.SetActive(true);
            skillTree.Close();
            storage.Open();
            imgBG.DOKill();
            // The background is deactivated only after its fade to 0 has finished.
            imgBG.DOFade(0f, 0.5f).OnComplete(() =>
            {
                imgBG.gameObject.SetActive(false);
            });
            UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubEquipItem.messages, SaveManager.Get().dataArk.story.tutoHubEquipItem);
        }

        public void LevelUp()
        {
                
            // Assumes the customization sector is an ArkMechSectorCustomization and runs its
            // LevelUp coroutine on this window.
            var sector = GetSector() as ArkMechSectorCustomization;
            StartCoroutine(sector.LevelUp());
        }

        /// <summary>
        /// Returns the UI slots whose SLOT appears in the given list, in the order of
        /// techpriestCustomizationSlots. A duplicated entry such as [HANDS, HANDS] returns that
        /// slot twice.
        /// </summary>
        public List<UIArkMechCustomizationSlot> GetCustomizationSlot(List<SLOT> slots)
        {
            var uiSlots = new List<UIArkMechCustomizationSlot>();
            foreach (var uiSlot in techpriestCustomizationSlots)
            {
                foreach (var slot in slots)
                {
                    if (uiSlot.slot == slot)
                        uiSlots.Add(uiSlot);
                }
            }

            return uiSlots;
        }

        /// <summary>
        /// The silent flag hides only the messages for an occupied slot and for missing energy; a
        /// null item or one that is already plugged always fails without a message.
        /// </summary>
        public bool CanPlug(UIEquipment uiEquipment, UIArkMechCustomizationSlot customizationSlot, bool silent)
        {
            if (uiEquipment == null)
                return false;

            if (uiEquipment.state == UIEquipment.STATE.PLUGGED)
                return false;

            if (customizationSlot.UiEquipment != null)
            {
                if (!silent)
                    PlugForbidden(ScriptLocalization.HUB.Customization_EquipmentEquip_Used);
                return false;
            }

            // Energy check
            var remainingEnergyForSlot = techpriestData.GetRemainingEnergyForSlot(customizationSlot.slot);
            // The check is strict: with 3 energy left, an item costing 4 is refused, and one
            // costing 3 is allowed.
            if (remainingEnergyForSlot < uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().GetPlugCost())
            {
                if (!silent)
                    PlugForbidden(ScriptLocalization.HUB.Customization_EquipmentEquip_Forbidden);
                return false;
            }

            return true;
        }
        
        public bool PlugItemToTechpriest(UIEquipment uiEquipment, UIArkMechCustomizationSlot customizationSlot)
        {
			if (!CanPlug(uiEquipment, customizationSlot, false))
                return false;

            var plugCost = uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().GetPlugCost();
            // Only items with a plug cost above 0 count as an equipped augment in the statistics.
            if(plugCost > 0)
                techpriestData.statistics.AddAugmentEquipped();

            // The data is updated first. The slot then equips with fromUser true and isDefault
            // false, so the behaviour's Equip and VFX run, and the info and skills panels are
            // redrawn.
            techpriestData.AddCustomization(customizationSlot.slot, uiEquipment.iEquipment.GetRefEquipment());
            customizationSlot.Equip(uiEquipment, true, false);
            RefreshEntityInfo();
            RefreshSkills();
            return true;
        }

        public void PlugForbidden(string message)
        {
            // Shows the message for 2 seconds along with a glitch effect.
            uiArkErrorMessage.Show(message, 2f);
            UIArkMechanicus.Glitch();
        }
        
        public void UnPlugItemToTechpriest([NotNull] UIArkMechCustomizationSlot customizationSlot)
        {
            // Removes the data entry before clearing the slot, then redraws the info and skills
            // panels.
            techpriestData.RemoveCustomization(customizationSlot.slot);
			customizationSlot.UnEquip();
			
            RefreshEntityInfo();
            RefreshSkills();
        }

        private void RefreshEntityInfo()
        {
            var entity = SaveManager.Get().dataArk.team.techpriestsData[techpriestIndex];
            entityInfo.Populate(entity);
        }

        private void RefreshSkills()
        {
            var techpriest = SaveManager.Get().dataArk.team.techpriestsData[techpriestIndex];
            skills.Populate(techpriest);
        }

        private void RefreshStorage()
        {
            var techpriest = SaveManager.Get().dataArk.team.techpriestsData[techpriestIndex];
            storage.Refresh(techpriest);
        }

        void IArkMechWindow.Leave()
        {
            // Reads the techpriest through the index, so the index must still point at the
            // techpriest Select subscribed to, or the handlers will not be removed from it.
            var techpriestData = SaveManager.Get().dataArk.team.techpriestsData[techpriestIndex];
            techpriestData.OnSkillTreeDataChanged -= RefreshSkills;
            techpriestData.OnSkillTreeDataChanged -= RefreshStorage;
            techpriestData.UnlistenSkillTree();
            // CloseSkillTree reopens the storage panel, so storage.Close has to come after it for
            // the storage to end up closed.
            CloseSkillTree();
            entityInfoPanel.Close();
            storage.Close();
        }

        public GameObject GetGameObject()
        {
            return this.gameObject;
        }

        public IArkMechSector GetSector()
        {
            return ArkMechanicusManager.GetSector<ArkMechSectorCustomization>();
        }

        UISkillsMeta IUISkillMetaContainer.GetSkillsMeta()
        {
            return skills;
        }

        #region Button Binds
        public void OnClickBtnNextTechpriest()
        {
            this.gameObject.SafePlayOneShotAttached("event:/UI/M_UI_Hub_selection_Personnage_pour_Customisation");
            techpriestIndex ++;
            // Wraps forward: with 3 techpriests, index 2 becomes 3 and then 0.
            techpriestIndex = (techpriestIndex < SaveManager.Get().dataArk.team.techpriestsData.Count) ? techpriestIndex : 0;
            gameObject.SafePlayOneShotAttached(SaveManager.Get().dataArk.team.techpriestsData[techpriestIndex].info.sfxSelectionHub);
            // Displays the sector again, so Select runs with the new index.
            UIArkMechanicus.DisplaySectorUI(this);
        }

        public void OnClickBtnPrevTechpriest()
        {
            this.gameObject.SafePlayOneShotAttached("event:/UI/M_UI_Hub_selection_Personnage_pour_Customisation");
            techpriestIndex --;
            // Wraps backward: index 0 becomes -1 and then Count - 1.
            techpriestIndex = (techpriestIndex >= 0) ? techpriestIndex : SaveManager.Get().dataArk.team.techpriestsData.Count - 1;
            gameObject.SafePlayOneShotAttached(SaveManager.Get().dataArk.team.techpriestsData[techpriestIndex].info.sfxSelectionHub);
            UIArkMechanicus.DisplaySectorUI(this);
        }
        #endregion
    }
}
