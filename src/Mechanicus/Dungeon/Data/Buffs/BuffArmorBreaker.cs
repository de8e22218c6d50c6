/*
 * Buff whose Apply lowers a target's energetic armor and then its physical armor by two configured
 * amounts; Clone copies both amounts.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffArmorBreaker : Buff
	{
		public int energyDecrease = 1;

		public int physicalDecrease = 1;

		/// <summary>
		/// Each call makes both Decrease calls again, so with the defaults two calls request 1 of
		/// each armor type twice.
		/// </summary>
		public void Apply(INodeDestroyable target)
		{
			target.GetLife().Decrease(EntityLife.TYPE.ARMOR_ENERGETIC, energyDecrease);
			target.GetLife().Decrease(EntityLife.TYPE.ARMOR_PHYSICAL, physicalDecrease);
		}

		public override object Clone()
		{
			BuffArmorBreaker buffArmorBreaker = (BuffArmorBreaker)base.Clone();
			buffArmorBreaker.energyDecrease = energyDecrease;
			buffArmorBreaker.physicalDecrease = physicalDecrease;
			return buffArmorBreaker;
		}
	}
}
