/*
 * Fills a text parameter with the Max of the range reported by a BuffAggro's area; the same string
 * is also used as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffAggroRange : BuffI2LocBuff<BuffAggro>
	{
		protected override void SetData(BuffAggro buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.GetArea().GetRange().Max.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
