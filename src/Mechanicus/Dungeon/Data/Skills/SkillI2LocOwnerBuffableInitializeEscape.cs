/*
 * Fills the parameter from a BuffEscape's movement bonus. It takes the first modifier that is an
 * AttributeMovementRangeMax and casts that modifier's value to int.
 */
using System.Linq;
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeEscape: SkillI2LocOwnerBuffableInitialize<BuffEscape>
    {
        protected override void SetData(BuffEscape buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            AttributeMovementRangeMax attributeMovementRangeMax = (AttributeMovementRangeMax) buff.GetModifiers().FirstOrDefault(a => a is AttributeMovementRangeMax);
            // With no such modifier the text becomes "0" instead of throwing. If the value is
            // fractional, the int cast truncates it, so 2.7 shows as "2".
            if (attributeMovementRangeMax != null)
                data.Value = ((int) attributeMovementRangeMax.GetValue()).ToString();
            else
                data.Value = "0";
            valueUsedForPlural = data.Value;
        }
    }
}
