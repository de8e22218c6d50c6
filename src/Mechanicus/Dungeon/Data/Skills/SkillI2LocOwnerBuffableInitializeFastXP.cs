/*
 * Shows BuffFastXP.xpPercentToAdd as the parameter value, and hands the same string back as
 * valueUsedForPlural for choosing plural wording.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeFastXP: SkillI2LocOwnerBuffableInitialize<BuffFastXP>
    {
        protected override void SetData(BuffFastXP buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.xpPercentToAdd.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
