/*
 * Fills the parameter from the first AttributeDamage modifier of a BuffBattlefieldOptimization
 * found on a skill's target-buff behaviour. Its value is cast to int, so 3.6 reads "3".
 */
using ZenveVik.I2Localization;
using System.Linq;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocTargetBuffableBattlefieldOptimizationDamage: SkillI2LocTargetBuffable<BuffBattlefieldOptimization>
    {
        protected override void SetData(BuffBattlefieldOptimization buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // First throws if no AttributeDamage modifier exists, so the buff must carry one.
            AttributeDamage attribute = buff.GetModifiers().FilterCast<AttributeDamage>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
