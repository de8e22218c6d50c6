/*
 * Fills a text parameter with a BuffAggro's armorEnergic value and uses that string as the plural
 * value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffAggroArmorEner : BuffI2LocBuff<BuffAggro>
	{
		protected override void SetData(BuffAggro buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.armorEnergic.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
