/*
 * Base class for localization parameters read from a buff's own fields. The parameter is named
 * from paramName and filled by SetData.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public abstract class BuffI2LocBuff<T> : BuffI2LocDynamicValue where T : Buff
	{
		public override I2LocParamValue GetDynamicParam(Buff buff, ref string valueUsedForPlural)
		{
			I2LocParamValue data = new I2LocParamValue
			{
				Name = paramName.ToString()
			};
			// A null buff, or one that is not a T, yields the parameter with only Name set.
			if (buff == null)
			{
				return data;
			}
			T val = buff as T;
			if (val == null)
			{
				return data;
			}
			SetData(val, ref data, ref valueUsedForPlural);
			return data;
		}

		protected abstract void SetData([NotNull] T buff, ref I2LocParamValue data, ref string valueUsedForPlural);
	}
}
