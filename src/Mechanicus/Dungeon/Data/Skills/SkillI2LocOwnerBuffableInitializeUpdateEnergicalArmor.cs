/*
 * Sets the parameter's Value to BuffUpdateArmorEnergicalMax.armorEnergical as text and copies that
 * string to valueUsedForPlural, so plural wording follows the shown armor amount.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeUpdateEnergicalArmor: SkillI2LocOwnerBuffableInitialize<BuffUpdateArmorEnergicalMax>
    {
        protected override void SetData(BuffUpdateArmorEnergicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.armorEnergical.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
