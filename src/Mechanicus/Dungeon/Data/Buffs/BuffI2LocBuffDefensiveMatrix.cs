/*
 * Fills a text parameter with a BuffDefensiveMatrix's dodge percentage, so the default 100f
 * appears as "100"; the plural value gets the same string.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffDefensiveMatrix : BuffI2LocBuff<BuffDefensiveMatrix>
	{
		protected override void SetData(BuffDefensiveMatrix buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.dodgePercent.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
