/*
 * Shows the dodgePercent of the skill's target BuffDefensiveMatrix as the parameter value, with
 * the same text returned for plural wording.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
	public class SkillI2LocTargetBuffableDefensiveMatrix: SkillI2LocTargetBuffable<BuffDefensiveMatrix>
	{
		protected override void SetData(BuffDefensiveMatrix buff, ref I2LocParamValue data, ref string valueUsedForPlural) {
            data.Value = buff.dodgePercent.ToString();
            valueUsedForPlural = data.Value;
		}
	}
}
