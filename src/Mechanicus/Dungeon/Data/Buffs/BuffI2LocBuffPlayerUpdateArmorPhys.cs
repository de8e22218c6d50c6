/*
 * Fills a text parameter with a BuffPlayerUpdateArmorPhysicalMax's armorPhysical value and reuses
 * the string as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerUpdateArmorPhys : BuffI2LocBuff<BuffPlayerUpdateArmorPhysicalMax>
	{
		protected override void SetData(BuffPlayerUpdateArmorPhysicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.armorPhysical.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
