/*
 * Fills the parameter from the first AttributeDamage modifier of a BuffGeneric. Its value is cast
 * to int, dropping any fraction, and the string is reused for plurals.
 */
using ZenveVik.I2Localization;
using System.Linq;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeGenericDamage: SkillI2LocOwnerBuffableInitialize<BuffGeneric>
    {
        protected override void SetData(BuffGeneric buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws if no AttributeDamage modifier exists, so a buff without one cannot be
            // described here.
            AttributeDamage attribute = buff.GetModifiers().FilterCast<AttributeDamage>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
