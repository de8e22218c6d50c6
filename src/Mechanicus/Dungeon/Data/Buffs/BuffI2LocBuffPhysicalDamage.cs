/*
 * Fills a text parameter with a BuffPhysicalDamage's damageAdded and reuses that string as the
 * plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPhysicalDamage : BuffI2LocBuff<BuffPhysicalDamage>
	{
		protected override void SetData(BuffPhysicalDamage buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.damageAdded.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
