/*
 * Singleton buff that carries a cognition reduction, 1 by default; Clone copies that value onto
 * the clone from base.Clone.
 */
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffEnhancedElectricGenerator : Buff, IBuffSingleton, IBuff
	{
		public int cognitionReduction = 1;

		public override object Clone()
		{
			BuffEnhancedElectricGenerator buffEnhancedElectricGenerator = (BuffEnhancedElectricGenerator)base.Clone();
			buffEnhancedElectricGenerator.cognitionReduction = cognitionReduction;
			return buffEnhancedElectricGenerator;
		}
	}
}
