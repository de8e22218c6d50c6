/*
 * Builds the equipment storage panel for one techpriest as a vertical list of category sections. A
 * weapons section and a support section are filled from the ark's unlocked blueprints, sorted by
 * the slots each blueprint's customize behaviour accepts. After them comes one section for each
 * skill-tree branch that has unlocked equipment. Every section is a copy of categoryPrefab pushed
 * into storageContainer. While any UIEquipment is being dragged, the child ScrollRect is switched
 * off, and after a rebuild a coroutine forces the scroll layouts to be measured again.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using SLOT = Mechanicus.Data.Customizations.SLOT;
using Object = UnityEngine.Object;
#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// A UIPanel, so the customization window shows and hides it through Open and Close.
    /// </summary>
    public class UIArkMechCustomizationStorage : UIPanel
    {
        public UIPrefabContainer storageContainer;
        public UIArkMechCustomizationStorageCategory categoryPrefab;
        /// <summary>
        /// Background and icon sprites for the two fixed sections; branch sections take theirs from
        /// the skill branch instead.
        /// </summary>
        public Sprite imgSectionWeaponsBG, imgSectionWeaponsIcon, imgSectionSupportBG, imgSectionSupportIcon;
        
        /// <summary>
        /// The drag events are static, so the handlers are attached only while the panel is enabled
        /// and detached in OnDisable.
        /// </summary>
        private void OnEnable()
        {
            UIEquipment.OnBeganDrag += OnUIEquipmentBeganDrag;
            UIEquipment.OnEndDrag += OnUIEquipmentEndDrag;
        }

        private void OnDisable()
        {
            UIEquipment.OnBeganDrag -= OnUIEquipmentBeganDrag;
            UIEquipment.OnEndDrag -= OnUIEquipmentEndDrag;
        }
        
        private void OnUIEquipmentBeganDrag(UIEquipment uiEquipment)
        {
            // Disabling the first ScrollRect found below this panel stops the list from scrolling
            // under the pointer while an item is dragged out of it.
            var scroll = GetComponentInChildren<ScrollRect>();
            scroll.enabled = false;
        }

        private void OnUIEquipmentEndDrag(UIEquipment uiEquipment)
        {
            var scroll = GetComponentInChildren<ScrollRect>();
            scroll.enabled = true;
        }
        
        /// <summary>
        /// Rebuilds every section from scratch; the window calls it on Select and each time the
        /// techpriest's skill tree data changes.
        /// </summary>
        public void Refresh(TechpriestData techpriest)
        {
            // Clearing first keeps repeated refreshes from stacking duplicate sections.
            storageContainer.Clear();
            // One fixed title colour shared by the weapons and support sections; branch titles use
            // their branch's colour pair.
            var commonColor = new Color(190/255.0f, 184/255.0f, 162/255.0f);
            {   //  Weapons Tree
                var blueprintsWeapons = new List<Blueprint>();
                // Each unlocked blueprint is wrapped in a fresh EquipmentInstance bound to
                // EntityEmpty.blank, only so its customize behaviour can report the slots it fits.
                foreach (var blueprint in SaveManager.Get().dataArk.tech.GetUnlockedBlueprints())
                {
                    IEquipment equipmentWeapons = new EquipmentInstance(blueprint.GetEquipment());
                    equipmentWeapons.Initialize(EntityEmpty.blank);
                    var behaviourWeapons = equipmentWeapons.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                    // A blueprint qualifies if it fits the hands or either weapon slot. This loop
                    // and the support loop are separate, so a blueprint that fits HANDS and
                    // BACKPACK_1 appears in both sections.
                    if (behaviourWeapons.GetAvailableSlots().Contains(SLOT.HANDS) || behaviourWeapons.GetAvailableSlots().Contains(SLOT.WEAPON_LEFT) || behaviourWeapons.GetAvailableSlots().Contains(SLOT.WEAPON_RIGHT))
                        blueprintsWeapons.Add(blueprint);
                }
                var uiWeaponsCategory = Instantiate(categoryPrefab);
                uiWeaponsCategory.Initialize(ScriptLocalization.HUB.Tech_Weapon_Title, commonColor, imgSectionWeaponsBG, imgSectionWeaponsIcon, blueprintsWeapons);
                storageContainer.Push(uiWeaponsCategory.transform);
            }
            {   //  Support Tree
                var blueprintsSupport = new List<Blueprint>();
                foreach (var blueprint in SaveManager.Get().dataArk.tech.GetUnlockedBlueprints())
                {
                    IEquipment equipmentSupport = new EquipmentInstance(blueprint.GetEquipment());
                    equipmentSupport.Initialize(EntityEmpty.blank);
                    var behaviourSupport = equipmentSupport.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                    // Support means any of the three backpack slots or either tentacle.
                    if (behaviourSupport.GetAvailableSlots().Contains(SLOT.BACKPACK_1) || behaviourSupport.GetAvailableSlots().Contains(SLOT.BACKPACK_2) || behaviourSupport.GetAvailableSlots().Contains(SLOT.BACKPACK_3) || behaviourSupport.GetAvailableSlots().Contains(SLOT.TENTACLE_LEFT) || behaviourSupport.GetAvailableSlots().Contains(SLOT.TENTACLE_RIGHT))
                        blueprintsSupport.Add(blueprint);
                }
                var uiSupportCategory = Instantiate(categoryPrefab);
                uiSupportCategory.Initialize(ScriptLocalization.HUB.Tech_Support_Title, commonColor, imgSectionSupportBG, imgSectionSupportIcon, blueprintsSupport);
                storageContainer.Push(uiSupportCategory.transform);
                
                // Branch sections follow weapons and support in branch order; a branch whose
                // GetUnlockedEquipments count is 0 gets no section, so no empty header appears.
                foreach (var skillBranch in techpriest.GetSkillTree().branches)
                {
                    var unlockedEquipments = skillBranch.GetUnlockedEquipments();
                    if (unlockedEquipments.Count == 0)
                        continue;
                    var category = Instantiate(categoryPrefab);
                    // The branch's skill type picks a colour pair from UILibrary, and its main
                    // colour tints the section title.
                    var colorPair = (AssetLibrary.Get<UILibrary>() as UILibrary).GetColorPair(skillBranch.skillType);
                    category.Initialize(I2LocalizationManager.TranslateAndFormat(skillBranch.branchName), colorPair.mainColor, skillBranch.branchCategoryBackground, skillBranch.branchCategoryImage, unlockedEquipments);
                    storageContainer.Push(category.transform);
                }

                // The coroutine runs on UIArkMechanicus.instance, so it belongs to that object
                // rather than to this panel.
                UIArkMechanicus.instance.StartCoroutine(RefreshScrolls());
            }
        }

        /// <summary>
        /// Waits two frames so the new sections are in the hierarchy, then recomputes and rebuilds
        /// every ScrollRect, including inactive ones, so the scroll content is sized to them.
        /// </summary>
        IEnumerator RefreshScrolls()
        {
            yield return 0;
            yield return 0;
            foreach (var scrollRect in GetComponentsInChildren<ScrollRect>(true))
            {
                scrollRect.CalculateLayoutInputVertical();
                LayoutRebuilder.ForceRebuildLayoutImmediate(scrollRect.GetComponent<RectTransform>());
            }
        }
    }
}
