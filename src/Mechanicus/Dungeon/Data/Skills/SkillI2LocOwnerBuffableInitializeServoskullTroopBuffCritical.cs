/*
 * Reads the critical bonus, not the damage, from the same BuffServoskullTroopBuff through
 * GetNbCritical. Its text becomes both the parameter value and the plural-selection value.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeServoskullTroopBuffCritical: SkillI2LocOwnerBuffableInitialize<BuffServoskullTroopBuff>
    {
        protected override void SetData(BuffServoskullTroopBuff buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.GetNbCritical().ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
