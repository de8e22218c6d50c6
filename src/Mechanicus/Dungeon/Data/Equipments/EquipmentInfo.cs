/*
 * Base for an equipment's usability and slot data. It keeps the slot, an optional slot-item
 * override and the equipment given through SetEquipment. It offers protected checks that each
 * return an ActionErrorConfig.ERROR, where NONE means the check passes, and subclasses combine
 * those checks in CanUse. SetEquipment has to run before any check or the SlotItem getter, because
 * each of them dereferences the stored equipment.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    [Serializable]
    public abstract class EquipmentInfo : IEquipmentInfo
    {
        IEquipment equipment;

        [ShowInInspector]
        [SerializeField]
        SLOT slot;
        /// <summary>
        /// Set only by the SlotItem setter; once true, the stored slotItem takes precedence over
        /// the techpriest customization.
        /// </summary>
        bool overrideSlotItem;
        [ShowInInspector]
        [SerializeField]
        SLOT_ITEM slotItem;

        public abstract ActionErrorConfig.ERROR CanUse(ISkill skill);

        protected ActionErrorConfig.ERROR CheckNbUseInTurn()
        {
            // A limit of 0 means unlimited uses, so the remaining count is not read at all.
            if (equipment.GetLimitUseInTurn() == 0)
                return ActionErrorConfig.ERROR.NONE;

            if (equipment.GetRemainingUseInTurn() <= 0)
                return ActionErrorConfig.ERROR.LIMIT_USE_REACH;

            return ActionErrorConfig.ERROR.NONE;
        }

        protected ActionErrorConfig.ERROR IsBroken()
        {
            var broken = equipment.GetBehaviours().Get<EquipmentBehaviourBreakable>();

            if (broken == null)
                return ActionErrorConfig.ERROR.NONE;

            // Breakage is read only when the equipment has a breakable behaviour; without one the
            // check passes.
            if (equipment.GetData<EquipmentBehaviourBreakableData>().isBroken)
                return ActionErrorConfig.ERROR.EQUIPMENT_BROKEN;

            return ActionErrorConfig.ERROR.NONE;
        }

        protected ActionErrorConfig.ERROR HasItem(ISkill skill)
        {
            var consommable = equipment.Get<EquipmentBehaviourConsumable>();

            if (consommable == null)
                return ActionErrorConfig.ERROR.NONE;

            // Fails when the skill asks for more items than are in stock: a skill needing 2 with 1
            // in stock gets NOT_ENOUGHT_ITEM, and with 2 in stock it passes.
            if (skill.GetAttributes().GetValue<AttributeConsumableUseItem>() > equipment.GetData<EquipmentBehaviourConsumableData>().itemsInStock)
                return ActionErrorConfig.ERROR.NOT_ENOUGHT_ITEM;

            return ActionErrorConfig.ERROR.NONE;
        }

        protected ActionErrorConfig.ERROR IsMachineSpiritAngry()
        {
            var consommable = equipment.Get<EquipmentBehaviourMachineSpirit>();

            if (consommable == null)
                return ActionErrorConfig.ERROR.NONE;

            return ActionErrorConfig.ERROR.NONE;
        }

        SLOT IEquipmentInfo.Slot
        {
            get { return slot; }
            set { slot = value; }
        }

        SLOT_ITEM IEquipmentInfo.SlotItem
        {
            // Order of precedence: an explicitly set slot item, then the one the techpriest
            // customization behaviour reports, then DEFAULT.
            get
            {
                if (overrideSlotItem)
                    return slotItem;

                var behaviour = equipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                if (behaviour != null)
                    return behaviour.GetSlotItem();

                return SLOT_ITEM.DEFAULT;
            }
            set
            {
                overrideSlotItem = true;
                slotItem = value;
            }
        }

        void IEquipmentInfo.SetEquipment(IEquipment equipment)
        {
            this.equipment = equipment;
        }
    }
}
