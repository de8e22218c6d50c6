/*
 * Fills a text parameter from a buff's AttributeCritical modifier. It writes the value as a string
 * to both the parameter and the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocAttributeCritical : BuffI2LocAttributeModifier<AttributeCritical>
	{
		protected override void SetData(Buff buff, float value, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = value.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
