/*
 * Fills a text parameter with a BuffPlayerUpdateMovement's movement value and reuses that string
 * as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerUpdateMovement : BuffI2LocBuff<BuffPlayerUpdateMovement>
	{
		protected override void SetData(BuffPlayerUpdateMovement buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.movement.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
