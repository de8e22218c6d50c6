/*
 * Fills a text parameter with a BuffPlayerUpdateArmorEnergeticMax's armorEnergical value and
 * reuses that string as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerUpdateArmorEner : BuffI2LocBuff<BuffPlayerUpdateArmorEnergeticMax>
	{
		protected override void SetData(BuffPlayerUpdateArmorEnergeticMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.armorEnergical.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
