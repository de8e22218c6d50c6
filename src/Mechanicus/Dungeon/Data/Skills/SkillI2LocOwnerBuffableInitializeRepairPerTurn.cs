/*
 * Writes BuffRepairPerTurn.pointPerTurn into the parameter's Value as text and returns the same
 * string through valueUsedForPlural for choosing plural forms.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeRepairPerTurn: SkillI2LocOwnerBuffableInitialize<BuffRepairPerTurn>
    {
        protected override void SetData(BuffRepairPerTurn buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.pointPerTurn.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
