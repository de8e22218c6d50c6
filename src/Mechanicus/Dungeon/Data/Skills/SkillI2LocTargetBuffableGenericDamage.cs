/*
 * Fills the parameter from the first AttributeDamage of the skill's target BuffGeneric. Its value
 * is truncated to int, so 2.5 reads "2", and is reused for plurals.
 */
using ZenveVik.I2Localization;
using System.Linq;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocTargetBuffableGenericDamage: SkillI2LocTargetBuffable<BuffGeneric>
    {
        protected override void SetData(BuffGeneric buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws when no AttributeDamage modifier is present, so the buff must include
            // one.
            AttributeDamage attribute = buff.GetModifiers().FilterCast<AttributeDamage>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
