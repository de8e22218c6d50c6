/*
 * Default usability rule for equipment: CanUse runs the base checks in a fixed order and returns
 * the first error found, so equipment that is both broken and out of uses reports LIMIT_USE_REACH,
 * not EQUIPMENT_BROKEN.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using System;

namespace Mechanicus.Dungeon.Data.Equipments
{
    [Serializable]
    public class EquipmentInfoDefault : EquipmentInfo
    {
        public EquipmentInfoDefault() { }

        public override ActionErrorConfig.ERROR CanUse(ISkill skill)
        {
            var use = CheckNbUseInTurn();
            if (use != ActionErrorConfig.ERROR.NONE)
                return use;

            var broken = IsBroken();
            if (broken != ActionErrorConfig.ERROR.NONE)
                return broken;

            var has = HasItem(skill);
            if (has != ActionErrorConfig.ERROR.NONE)
                return has;

            var angry = IsMachineSpiritAngry();
            if (angry != ActionErrorConfig.ERROR.NONE)
                return angry;

            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
