/*
 * Sets the parameter's Value to BuffServoskullTpBuff.GetNbDmg as text and passes the same string
 * back as valueUsedForPlural for choosing plural forms.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeServoskullTpBuff: SkillI2LocOwnerBuffableInitialize<BuffServoskullTpBuff>
    {
        protected override void SetData(BuffServoskullTpBuff buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.GetNbDmg().ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
