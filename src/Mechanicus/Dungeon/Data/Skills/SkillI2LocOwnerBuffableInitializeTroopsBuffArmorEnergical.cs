/*
 * Describes a BuffUnitBuffPlayer by the energetic-armor amount of its
 * BuffPlayerUpdateArmorEnergeticMax entry in buffPlayers. That amount, as text, also serves as the
 * plural value.
 */
using ZenveVik.I2Localization;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeTroopsBuffArmorEnergical: SkillI2LocOwnerBuffableInitialize<BuffUnitBuffPlayer>
    {
        protected override void SetData(BuffUnitBuffPlayer buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // armorEnergical is read from the match with no null check, so buffPlayers needs an
            // entry of this type.
            BuffPlayerUpdateArmorEnergeticMax playerBuff = (BuffPlayerUpdateArmorEnergeticMax) buff.buffPlayers.Find(b => b is BuffPlayerUpdateArmorEnergeticMax);
            data.Value = playerBuff.armorEnergical.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
