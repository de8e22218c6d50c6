/*
 * Fills a text parameter with the armorBreak of a BuffPlayerShroudpsalmBreakEnergyArmor and reuses
 * that string as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerShroudpsalmBreakEnergyArmor : BuffI2LocBuff<BuffPlayerShroudpsalmBreakEnergyArmor>
	{
		protected override void SetData(BuffPlayerShroudpsalmBreakEnergyArmor buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.armorBreak.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
