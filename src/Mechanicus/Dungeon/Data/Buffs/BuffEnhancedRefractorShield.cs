/*
 * Singleton buff with a cooldown reduction of 1 and a strength of 2 by default; Clone copies both
 * onto the clone from base.Clone.
 */
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffEnhancedRefractorShield : Buff, IBuffSingleton, IBuff
	{
		public int cooldownReduction = 1;

		public int strength = 2;

		public override object Clone()
		{
			BuffEnhancedRefractorShield buffEnhancedRefractorShield = (BuffEnhancedRefractorShield)base.Clone();
			buffEnhancedRefractorShield.cooldownReduction = cooldownReduction;
			buffEnhancedRefractorShield.strength = strength;
			return buffEnhancedRefractorShield;
		}
	}
}
