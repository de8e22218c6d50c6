/*
 * Fills a text parameter with the armorBreak of a
 * BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor and also stores that string as the plural
 * value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor : BuffI2LocBuff<BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor>
	{
		protected override void SetData(BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.armorBreak.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
