/*
 * Base class for localization parameters built from a buff's T modifiers. It names the parameter
 * from paramName, finds a value, and passes that value to SetData.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public abstract class BuffI2LocAttributeModifier<T> : BuffI2LocDynamicValue where T : Attribute
	{
		public override I2LocParamValue GetDynamicParam(Buff buff, ref string valueUsedForPlural)
		{
			I2LocParamValue data = new I2LocParamValue
			{
				Name = paramName.ToString()
			};
			// A null buff returns the parameter with only Name set, and valueUsedForPlural is left
			// untouched.
			if (buff == null)
			{
				return data;
			}
			float modifierValue = 0f;
			// The last matching T modifier wins, and 0 is used when none matches; raw values 2
			// then 3 give 3.
			foreach (Attribute modifier in buff.GetModifiers())
			{
				if (modifier is T)
				{
					modifierValue = modifier.GetRawValue();
				}
			}
			SetData(buff, modifierValue, ref data, ref valueUsedForPlural);
			return data;
		}

		protected abstract void SetData([NotNull] Buff buff, float value, ref I2LocParamValue data, ref string valueUsedForPlural);
	}
}
