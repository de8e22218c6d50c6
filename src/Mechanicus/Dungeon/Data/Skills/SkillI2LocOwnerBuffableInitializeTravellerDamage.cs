/*
 * Fills the parameter from the first AttributeDamage among a BuffTraveller's modifiers. Its value
 * is cast to int, dropping any fraction, and the text is reused for plural selection.
 */
using ZenveVik.I2Localization;
using System.Linq;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeTravellerDamage: SkillI2LocOwnerBuffableInitialize<BuffTraveller>
    {
        protected override void SetData(BuffTraveller buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            // OfType skips modifiers of other types. First then throws if no AttributeDamage
            // remains.
            AttributeDamage attribute = buff.GetModifiers().OfType<AttributeDamage>().First();
            data.Value = ((int) attribute.GetValue()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
