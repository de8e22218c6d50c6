/*
 * Fills a text parameter from a buff's AttributeMovementRangeMax modifier and uses the same string
 * as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocAttributeMovementRangeMax : BuffI2LocAttributeModifier<AttributeMovementRangeMax>
	{
		protected override void SetData(Buff buff, float value, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = value.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
