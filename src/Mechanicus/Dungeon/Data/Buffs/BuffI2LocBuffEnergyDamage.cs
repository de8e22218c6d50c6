/*
 * Fills a text parameter with a BuffEnergyDamage's damageAdded and reuses that string as the
 * plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffEnergyDamage : BuffI2LocBuff<BuffEnergyDamage>
	{
		protected override void SetData(BuffEnergyDamage buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.damageAdded.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
