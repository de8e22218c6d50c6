/*
 * A customization slot tied to one SLOT of the techpriest shown by the parent window, which it
 * finds in Awake. Init shows equipment the techpriest already has by building a UIEquipment
 * through a FakeUIBlueprint and equipping it as a default, which skips the behaviour's Equip and
 * VFX; with no equipment it empties the slot. Equip and UnEquip keep UiEquipment, the equipment
 * reference and state in step, update the energy text, and recolour the slot from its skill type's
 * colour pair. Clicking a slot in use unplugs it through the parent window.
 */
#region

using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.UI;
#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    public enum CustomizationSlotState
    {
        Free,
        Using
    }
    public class UIArkMechCustomizationSlot : MonoBehaviour, IPointerClickHandler
    {
        public SLOT slot;
        [HideInInspector] public CustomizationSlotState state = CustomizationSlotState.Free;
        /// <summary>
        /// CanPlug in the parent checks this field to tell whether the slot is already occupied.
        /// </summary>
        [HideInInspector] public UIEquipment UiEquipment;
        [HideInInspector][SerializeField]
        private EquipmentRef equipment;
        [HideInInspector] public UIArkMechWindowCustomization parent;
        [HideInInspector] [SerializeField] private TooltipTrigger tooltipTrigger;
        [HideInInspector] [SerializeField] private TMP_Text energyText;
        
        public Color32 energyAvailableColor, energyUsedColor;
        private void Awake()
        {
            // The slot must sit under a UIArkMechWindowCustomization, because every Equip and
            // UnEquip reads that window's techpriestData.
            parent = GetComponentInParent<UIArkMechWindowCustomization>();
        }

        public void Init(EquipmentRef equipment)
        {
            // Colours the slot from its state before Init changes it; Equip and UnEquip then
            // recolour it again.
            SetColorBasedOnState();
            if (equipment != null)
            {
                Blueprint blueprint = new Blueprint(equipment);
                FakeUIBlueprint item = new FakeUIBlueprint(blueprint);
                UIEquipment uiequipment = item.GetEquipment();
                
                // isDefault is true because the techpriest's data already holds this equipment, so
                // the behaviour's Equip and VFX are skipped.
                Equip(uiequipment, false, true);
            }
            else
                UnEquip();
        }

        public void Equip(UIEquipment uiEquipment, bool fromUser, bool isDefault)
        {
            if (!isDefault)
            {
                // Only an equip that is not a default runs the behaviour's Equip and its VFX on
                // the techpriest.
                uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().Equip(parent.techpriestData, slot, !fromUser, false);
                uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().EquipVfx(parent.techpriestData.Get(), BehaviourObject.currentEntity, slot, false);
            }
            UiEquipment = uiEquipment;
            equipment = uiEquipment.iEquipment.GetRefEquipment();
            state = CustomizationSlotState.Using;
            SetColorBasedOnState();
            
            // Energy
            if (energyText != null)
            {
                var remainingEnergyForSlot = parent.techpriestData.GetRemainingEnergyForSlot(slot);
                var plugCost = uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().GetPlugCost();
                // The remaining energy after the cost is clamped to zero: with 5 left and a cost
                // of 2 it shows 3 in the available colour, and with 1 left and a cost of 2 it
                // shows 0 in the used colour.
                energyText.text = ((remainingEnergyForSlot - plugCost >= 0 ? remainingEnergyForSlot - plugCost : 0).ToString());
                energyText.color = remainingEnergyForSlot - plugCost >= 0 ? energyAvailableColor : energyUsedColor;
            }
        }

        public void UnEquip()
        {
            // An empty slot has nothing to unequip, so the call does nothing.
            if (UiEquipment == null)
                return;
            
            UiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().Unequip(parent.techpriestData, slot);
            UiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().EquipVfx(parent.techpriestData.Get(), BehaviourObject.currentEntity, slot);
            UiEquipment = null;
            equipment = null;
            state = CustomizationSlotState.Free;
            
            // Energy
            if (energyText != null)
            {
                var remainingEnergyForSlot = parent.techpriestData.GetRemainingEnergyForSlot(slot);
                // A negative remaining value is shown as 0 in the used colour.
                energyText.text = ((remainingEnergyForSlot >= 0 ? remainingEnergyForSlot : 0).ToString());
                energyText.color = remainingEnergyForSlot >= 0 ? energyAvailableColor : energyUsedColor;
            }

            SetColorBasedOnState();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Clicks on a free slot are ignored.
            if (state == CustomizationSlotState.Using)
            {
                UnPlug();
            }
        }
        
        private void SetColorBasedOnState()
        {
            // ColorBlock is a struct, so the copy is changed and then assigned back to the
            // Selectable for the change to take effect.
            var colors = GetComponent<Selectable>().colors;
            switch (state)
            {
                case CustomizationSlotState.Using:
                    // Only a slot in use has equipment to take the skill type from.
                    var blueprint = new Blueprint(equipment);
                    var fakeUiBlueprint = new FakeUIBlueprint(blueprint);
                    var uiEquipment = fakeUiBlueprint.GetEquipment();
                    // The equipment's skill type selects the UILibrary colour pair used for the
                    // normal and highlighted colours.
                    var skillType = uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().GetSkillType();
                    var colorPair = (AssetLibrary.Get<UILibrary>() as UILibrary).GetColorPair(skillType);
                    colors.normalColor = colorPair.mainColor;
                    colors.highlightedColor = colorPair.highlightColor;
                    break;
                case CustomizationSlotState.Free:
                    colors.normalColor = Color.white;
                    colors.highlightedColor = Color.white;
                    break;
                default:
                    break;
            }
            GetComponent<Selectable>().colors = colors;
        }
        
        private void UnPlug()
        {
            // The parent removes the slot's data entry and clears this slot before the
            // customization list is updated.
            parent.UnPlugItemToTechpriest(this);
            parent.techpriestData.RemoveFromCustomization(equipment);
        }
    }
}
