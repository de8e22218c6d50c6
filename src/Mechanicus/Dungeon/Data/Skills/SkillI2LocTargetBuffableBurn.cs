/*
 * Shows the damagePerTurn of the skill's target BuffBurn as the parameter value and also returns
 * that text for plural selection.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillI2LocTargetBuffableBurn: SkillI2LocTargetBuffable<BuffBurn>
    {
        protected override void SetData(BuffBurn buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.damagePerTurn.ToString();
            valueUsedForPlural = data.Value;
        }
    }
}
