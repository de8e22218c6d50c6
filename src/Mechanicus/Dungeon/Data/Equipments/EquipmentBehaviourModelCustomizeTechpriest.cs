/*
 * Model customization for tech-priest equipment, adding serialized slot, item, type and level
 * data. Derived queries classify the item. Plug cost comes from the level, weapon status from the
 * type's numeric value, and melee, range or mechadendrite status from the allowed slots, with
 * ARC_SCOURGE handled as a fixed exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mechanicus.Data.Customizations;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourModelCustomizeTechpriest : EquipmentBehaviourModelCustomize {
        [SerializeField]
        private List<SLOT> availableSlots;
        
        [SerializeField]
        private SLOT_ITEM slotItem;

        [SerializeField] 
        private EQUIPMENT equipmentType;

        [SerializeField] 
        private EQUIPMENT_LEVEL equipmentLevel;
        
        public List<SLOT> GetAvailableSlots() {
            return availableSlots;
        }

        public SLOT_ITEM GetSlotItem() {
            return slotItem;
        }
        
        public EQUIPMENT GetEquipmentType() {
            return equipmentType;
        }
        
        public EQUIPMENT_LEVEL GetEquipmentLevel() {
            return equipmentLevel;
        }

        /// <summary>
        /// SERVOSKULL costs 0 whatever its level. LVL_1 to LVL_5 cost 1 to 5, so LVL_3 costs 3, and
        /// any other level costs 1.
        /// </summary>
        public int GetPlugCost() {
            if (equipmentType == EQUIPMENT.SERVOSKULL) {
                return 0;
            }
            
            switch (equipmentLevel) {
                case EQUIPMENT_LEVEL.LVL_1: return 1;
                case EQUIPMENT_LEVEL.LVL_2: return 2;
                case EQUIPMENT_LEVEL.LVL_3: return 3;
                case EQUIPMENT_LEVEL.LVL_4: return 4;
                case EQUIPMENT_LEVEL.LVL_5: return 5;
            }

            return 1;
        }

        /// <summary>
        /// True when the type's integer value lies from 999 up to 9998 inclusive.
        /// </summary>
        public bool IsWeapon() {
            if ((int)equipmentType >= 999 && (int)equipmentType < 9999) {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// True when the slots include either the left or the right tentacle slot.
        /// </summary>
        public bool IsMechadendrite() {
            if (availableSlots.Contains(SLOT.TENTACLE_LEFT) || availableSlots.Contains(SLOT.TENTACLE_RIGHT)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ARC_SCOURGE is checked first, so it is never a range weapon even when it lists a weapon
        /// slot.
        /// </summary>
        public bool IsRangeWeapon() {
            if (equipmentType == EQUIPMENT.ARC_SCOURGE) {
                return false;
            }
            
            if (availableSlots.Contains(SLOT.WEAPON_LEFT) || availableSlots.Contains(SLOT.WEAPON_RIGHT)) {
                return true;
            }

            return false;
            
        }
        
        /// <summary>
        /// ARC_SCOURGE is always melee. Otherwise a HANDS slot decides, so an item listing both
        /// weapon and hand slots counts as both range and melee.
        /// </summary>
        public bool IsMeleeWeapon() {
            if (equipmentType == EQUIPMENT.ARC_SCOURGE) {
                return true;
            }
            
            if (availableSlots.Contains(SLOT.HANDS)) {
                return true;
            }

            return false;
        }
    }
}
