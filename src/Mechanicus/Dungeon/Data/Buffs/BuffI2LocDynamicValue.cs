/*
 * Serializable base class for text parameters whose values come from a buff; subclasses implement
 * GetDynamicParam.
 */
using ZenveVik.I2Localization;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	[System.Serializable]
	public abstract class BuffI2LocDynamicValue
	{
		/// <summary>
		/// Member names become parameter names through ToString, and Unity serializes enums by
		/// number, so reordering members remaps saved values.
		/// </summary>
		public enum PARAM_NAME
		{
			DEFENSIVE_MATRIX_DODGE,
			CRITICAL,
			DAMAGE,
			MOVE,
			RANGE,
			ARMOR_PHYS,
			ARMOR_ENER,
			ATTACK,
			ARMOR,
			MOVEMENT_RANGE
		}

		[SerializeField]
		protected PARAM_NAME paramName;

		public abstract I2LocParamValue GetDynamicParam(Buff buff, ref string valueUsedForPlural);

		public BuffI2LocDynamicValue SetParamName(PARAM_NAME paramName)
		{
			this.paramName = paramName;
			return this;
		}
	}
}
