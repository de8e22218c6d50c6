/*
 * Shows one more than BuffServoskullExtract.GetMaxCollectPerTurn, so a maximum of 2 displays as
 * "3". That same text also drives plural selection.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocOwnerBuffableInitializeServoskullExtractCognition: SkillI2LocOwnerBuffableInitialize<BuffServoskullExtract>
    {
        protected override void SetData(BuffServoskullExtract buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = (1 + buff.GetMaxCollectPerTurn()).ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
