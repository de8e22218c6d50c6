/*
 * Sets the parameter's Value to BuffEnhancedRepair.healIncrease as text and copies that string to
 * valueUsedForPlural, so plural wording follows the displayed number.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeEnhancedRepairHeal: SkillI2LocOwnerBuffableInitialize<BuffEnhancedRepair>
    {
        protected override void SetData(BuffEnhancedRepair buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.healIncrease.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
