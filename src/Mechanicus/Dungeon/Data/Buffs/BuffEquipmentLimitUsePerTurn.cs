/*
 * Buff that holds an amount to add, 1 by default, which Clone copies onto the clone from
 * base.Clone.
 */
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffEquipmentLimitUsePerTurn : Buff
	{
		public int toAdd = 1;

		public override object Clone()
		{
			BuffEquipmentLimitUsePerTurn obj = (BuffEquipmentLimitUsePerTurn)base.Clone();
			obj.toAdd = toAdd;
			return obj;
		}
	}
}
