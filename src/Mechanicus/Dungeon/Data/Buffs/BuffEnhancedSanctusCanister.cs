/*
 * Singleton buff that carries a cooldown reduction, 1 by default; Clone copies that value onto the
 * clone from base.Clone.
 */
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffEnhancedSanctusCanister : Buff, IBuffSingleton, IBuff
	{
		public int cooldownReduction = 1;

		public override object Clone()
		{
			BuffEnhancedSanctusCanister buffEnhancedSanctusCanister = (BuffEnhancedSanctusCanister)base.Clone();
			buffEnhancedSanctusCanister.cooldownReduction = cooldownReduction;
			return buffEnhancedSanctusCanister;
		}
	}
}
