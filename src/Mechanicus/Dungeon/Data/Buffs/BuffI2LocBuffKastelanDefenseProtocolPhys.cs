/*
 * Fills a text parameter with a BuffKastelanDefenseProtocol's armorPhys value and uses the same
 * string as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffKastelanDefenseProtocolPhys : BuffI2LocBuff<BuffKastelanDefenseProtocol>
	{
		protected override void SetData(BuffKastelanDefenseProtocol buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.armorPhys.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
