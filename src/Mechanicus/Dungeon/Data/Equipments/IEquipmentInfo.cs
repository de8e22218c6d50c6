using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public interface IEquipmentInfo
    {
        /// <summary>
        /// The slot and slot item say where the equipment is fitted.
        /// </summary>
        SLOT Slot { get; set; }

        SLOT_ITEM SlotItem { get; set; }

        void SetEquipment(IEquipment equipment);

        /// <summary>
        /// NONE means the skill can be used through this equipment.
        /// </summary>
        ActionErrorConfig.ERROR CanUse(ISkill skill);
    }
}
