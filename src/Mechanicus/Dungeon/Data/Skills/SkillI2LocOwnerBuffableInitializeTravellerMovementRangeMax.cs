/*
 * Fills the parameter from the first AttributeMovementRangeMax among a BuffTraveller's modifiers.
 * Its value is truncated to int and converted to text, which also drives plural selection.
 */
using ZenveVik.I2Localization;
using System.Linq;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeTravellerMovementRangeMax: SkillI2LocOwnerBuffableInitialize<BuffTraveller>
    {
        protected override void SetData(BuffTraveller buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws when the buff has no AttributeMovementRangeMax; there is no fallback
            // value here.
            AttributeMovementRangeMax attribute = buff.GetModifiers().OfType<AttributeMovementRangeMax>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
