/*
 * Writes BuffServoskullRepair.GetNbArmorPhys into the parameter's Value as text and returns the
 * identical string through valueUsedForPlural for plural wording.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeServoskullRepairArmPhys: SkillI2LocOwnerBuffableInitialize<BuffServoskullRepair>
    {
        protected override void SetData(BuffServoskullRepair buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.GetNbArmorPhys().ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
