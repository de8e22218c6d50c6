/*
 * Sets the parameter's Value to BuffServoskullTroopBuff.GetNbMove as text and hands the same
 * string back as valueUsedForPlural for plural selection.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeServoskullTroopBuffMove: SkillI2LocOwnerBuffableInitialize<BuffServoskullTroopBuff>
    {
        protected override void SetData(BuffServoskullTroopBuff buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.GetNbMove().ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
