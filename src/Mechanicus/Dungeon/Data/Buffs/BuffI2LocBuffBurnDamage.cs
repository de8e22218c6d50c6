/*
 * Fills a text parameter with a BuffBurn's per-turn damage and stores that string as the plural
 * value too.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffBurnDamage : BuffI2LocBuff<BuffBurn>
	{
		protected override void SetData(BuffBurn buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.damagePerTurn.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
