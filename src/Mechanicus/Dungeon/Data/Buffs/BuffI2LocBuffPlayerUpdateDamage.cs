/*
 * Fills a text parameter with a BuffPlayerUpdateDamage's damage value and reuses that string as
 * the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerUpdateDamage : BuffI2LocBuff<BuffPlayerUpdateDamage>
	{
		protected override void SetData(BuffPlayerUpdateDamage buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.damage.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
