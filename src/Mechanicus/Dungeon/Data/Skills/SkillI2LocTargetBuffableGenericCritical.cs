/*
 * Fills the parameter from the first AttributeCritical of the skill's target BuffGeneric. Its
 * value is truncated to int and the text is reused for plural selection.
 */
using System.Linq;
using ZenveVik.I2Localization;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocTargetBuffableGenericCritical: SkillI2LocTargetBuffable<BuffGeneric>
    {
        protected override void SetData(BuffGeneric buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws if the buff has no AttributeCritical modifier, so one is required.
            AttributeCritical attribute = buff.GetModifiers().FilterCast<AttributeCritical>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
