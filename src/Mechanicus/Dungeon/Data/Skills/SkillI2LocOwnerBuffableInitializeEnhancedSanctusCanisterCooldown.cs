/*
 * Writes BuffEnhancedSanctusCanister.cooldownReduction into the parameter's Value as text and
 * returns the same string through valueUsedForPlural, so plural forms match the shown number.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeEnhancedSanctusCanisterCooldown: SkillI2LocOwnerBuffableInitialize<BuffEnhancedSanctusCanister>
    {
        protected override void SetData(BuffEnhancedSanctusCanister buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.cooldownReduction.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
