/*
 * Singleton buff that carries a cooldown reduction, 1 by default; Clone copies it onto the base
 * clone.
 */
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffEnhancedScanner : Buff, IBuffSingleton, IBuff
	{
		public int cooldownReduction = 1;

		public override object Clone()
		{
			BuffEnhancedScanner buffEnhancedScanner = (BuffEnhancedScanner)base.Clone();
			buffEnhancedScanner.cooldownReduction = cooldownReduction;
			return buffEnhancedScanner;
		}
	}
}
