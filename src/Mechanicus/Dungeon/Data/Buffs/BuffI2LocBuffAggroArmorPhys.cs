/*
 * Fills a text parameter with a BuffAggro's armorPhysical value and uses that string as the plural
 * value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffAggroArmorPhys : BuffI2LocBuff<BuffAggro>
	{
		protected override void SetData(BuffAggro buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.armorPhysical.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
