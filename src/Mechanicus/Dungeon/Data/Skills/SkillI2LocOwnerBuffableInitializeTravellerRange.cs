/*
 * Fills the parameter from the first AttributeRange among a BuffTraveller's modifiers. Its value
 * is truncated to int, so 4.5 reads "4", and is reused for plurals.
 */
using ZenveVik.I2Localization;
using System.Linq;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeTravellerRange: SkillI2LocOwnerBuffableInitialize<BuffTraveller>
    {
        protected override void SetData(BuffTraveller buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws if no AttributeRange modifier exists, so each buff described here needs
            // one.
            AttributeRange attribute = buff.GetModifiers().OfType<AttributeRange>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
