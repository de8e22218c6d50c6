/*
 * Writes BuffServoskullTroopBuff.GetNbDmg into the parameter's Value as text and copies that
 * string to valueUsedForPlural, so plural wording follows the number.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeServoskullTroopBuff: SkillI2LocOwnerBuffableInitialize<BuffServoskullTroopBuff>
    {
        protected override void SetData(BuffServoskullTroopBuff buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.GetNbDmg().ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
