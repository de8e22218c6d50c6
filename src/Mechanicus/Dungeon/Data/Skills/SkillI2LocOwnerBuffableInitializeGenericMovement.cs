/*
 * Fills the parameter from the first AttributeMovementRangeMax modifier of a BuffGeneric. Its
 * value is truncated to int, so 3.5 reads "3", and that string also drives plural selection.
 */
using ZenveVik.I2Localization;
using System.Linq;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeGenericMovement: SkillI2LocOwnerBuffableInitialize<BuffGeneric>
    {
        protected override void SetData(BuffGeneric buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // With no AttributeMovementRangeMax among the modifiers, First throws; unlike the
            // Escape variant there is no "0" fallback.
            AttributeMovementRangeMax attribute = buff.GetModifiers().FilterCast<AttributeMovementRangeMax>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
