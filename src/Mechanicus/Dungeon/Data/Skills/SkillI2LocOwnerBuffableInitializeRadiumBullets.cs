/*
 * Sets the parameter's Value to BuffRadiumBullets.damagePerAttack as text and copies that string
 * to valueUsedForPlural, so plural wording agrees with the shown damage.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeRadiumBullets: SkillI2LocOwnerBuffableInitialize<BuffRadiumBullets>
    {
        protected override void SetData(BuffRadiumBullets buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.damagePerAttack.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
