/*
 * Fills the parameter from the first AttributeRange modifier of a BuffGeneric. Its value is
 * truncated to int and converted to text, which is also returned for plural selection.
 */
using System.Linq;
using ZenveVik.I2Localization;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeGenericRange: SkillI2LocOwnerBuffableInitialize<BuffGeneric>
    {
        protected override void SetData(BuffGeneric buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws when the buff carries no AttributeRange modifier, so every buff
            // described here needs one.
            AttributeRange attribute = buff.GetModifiers().FilterCast<AttributeRange>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
