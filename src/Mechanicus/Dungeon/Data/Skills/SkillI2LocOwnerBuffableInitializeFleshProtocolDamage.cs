/*
 * Sets the parameter's Value to BuffFleshProtocol.nbDamage as text and copies it to
 * valueUsedForPlural, so plural forms agree with the displayed damage.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeFleshProtocolDamage: SkillI2LocOwnerBuffableInitialize<BuffFleshProtocol>
    {
        protected override void SetData(BuffFleshProtocol buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.nbDamage.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
