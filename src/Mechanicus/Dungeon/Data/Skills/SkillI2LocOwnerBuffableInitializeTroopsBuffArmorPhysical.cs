/*
 * Describes a BuffUnitBuffPlayer by the physical-armor amount of its
 * BuffPlayerUpdateArmorPhysicalMax entry in buffPlayers. That amount, as text, becomes both the
 * parameter value and the plural-selection value.
 */
using ZenveVik.I2Localization;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeTroopsBuffArmorPhysical: SkillI2LocOwnerBuffableInitialize<BuffUnitBuffPlayer>
    {
        protected override void SetData(BuffUnitBuffPlayer buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // armorPhysical is read directly from the match without a null check, so buffPlayers
            // must hold an entry of this type.
            BuffPlayerUpdateArmorPhysicalMax playerBuff = (BuffPlayerUpdateArmorPhysicalMax) buff.buffPlayers.Find(b => b is BuffPlayerUpdateArmorPhysicalMax);
            data.Value = playerBuff.armorPhysical.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
