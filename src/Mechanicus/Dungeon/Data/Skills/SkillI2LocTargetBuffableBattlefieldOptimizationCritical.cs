/*
 * Fills the parameter from the first AttributeCritical modifier of a BuffBattlefieldOptimization
 * found on a skill's target-buff behaviour. Its value is truncated to int and reused for plurals.
 */
using ZenveVik.I2Localization;
using System.Linq;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocTargetBuffableBattlefieldOptimizationCritical: SkillI2LocTargetBuffable<BuffBattlefieldOptimization>
    {
        protected override void SetData(BuffBattlefieldOptimization buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws when the buff carries no AttributeCritical, so the buff must include
            // one.
            AttributeCritical attribute = buff.GetModifiers().FilterCast<AttributeCritical>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
