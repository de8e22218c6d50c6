/*
 * Sets the parameter's Value to the result of BuffServoskullAttack.GetNbDamage as text and hands
 * that string back as valueUsedForPlural for plural selection.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeServoskullAttack: SkillI2LocOwnerBuffableInitialize<BuffServoskullAttack>
    {
        protected override void SetData(BuffServoskullAttack buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.GetNbDamage().ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
