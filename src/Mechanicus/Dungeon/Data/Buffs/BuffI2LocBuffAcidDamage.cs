/*
 * Fills a text parameter with a BuffAcid's per-turn damage and stores the same string as the
 * plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffAcidDamage : BuffI2LocBuff<BuffAcid>
	{
		protected override void SetData(BuffAcid buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.damagePerTurn.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
