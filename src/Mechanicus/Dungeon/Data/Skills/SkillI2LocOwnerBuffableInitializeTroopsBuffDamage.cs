/*
 * Describes a BuffUnitBuffPlayer by the damage of its BuffPlayerUpdateDamage entry in buffPlayers.
 * That damage, as text, is used both as the parameter value and for choosing plural forms.
 */
using ZenveVik.I2Localization;
using Sirenix.Utilities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeTroopsBuffDamage: SkillI2LocOwnerBuffableInitialize<BuffUnitBuffPlayer>
    {
        protected override void SetData(BuffUnitBuffPlayer buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // damage is read from the match with no null check, so buffPlayers needs a
            // BuffPlayerUpdateDamage entry.
            BuffPlayerUpdateDamage playerBuff = (BuffPlayerUpdateDamage) buff.buffPlayers.Find(b => b is BuffPlayerUpdateDamage);
            data.Value = playerBuff.damage.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
