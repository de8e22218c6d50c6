/*
 * Buff that carries an energy damage bonus, 1 by default. Clone copies it, and
 * BuffI2LocBuffEnergyDamage shows it in text.
 */
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffEnergyDamage : Buff
	{
		public int damageAdded = 1;

		public override object Clone()
		{
			BuffEnergyDamage obj = (BuffEnergyDamage)base.Clone();
			obj.damageAdded = damageAdded;
			return obj;
		}
	}
}
