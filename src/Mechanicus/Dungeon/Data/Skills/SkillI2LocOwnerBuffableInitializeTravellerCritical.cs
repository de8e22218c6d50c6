/*
 * Fills the parameter from the first AttributeCritical among a BuffTraveller's modifiers. Its
 * value is truncated to int, so 1.9 reads "1", and is reused for plurals.
 */
using ZenveVik.I2Localization;
using System.Linq;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeTravellerCritical: SkillI2LocOwnerBuffableInitialize<BuffTraveller>
    {
        protected override void SetData(BuffTraveller buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws when no AttributeCritical modifier is present, so the buff must include
            // one.
            AttributeCritical attribute = buff.GetModifiers().OfType<AttributeCritical>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
