/*
 * Fills the parameter from BuffUpdateArmorPhysicalMax.armorMelee as text and passes the same
 * string back as valueUsedForPlural for plural selection.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeUpdatePhysicalArmor: SkillI2LocOwnerBuffableInitialize<BuffUpdateArmorPhysicalMax>
    {
        protected override void SetData(BuffUpdateArmorPhysicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.armorMelee.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
