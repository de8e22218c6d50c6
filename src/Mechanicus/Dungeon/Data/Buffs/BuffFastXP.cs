/*
 * Singleton buff that holds an XP percent to add, 0 by default; Clone copies the value onto the
 * base clone.
 */
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffFastXP : Buff, IBuffSingleton, IBuff
	{
		public int xpPercentToAdd = 0;

		public override object Clone()
		{
			BuffFastXP buffFastXP = (BuffFastXP)base.Clone();
			buffFastXP.xpPercentToAdd = xpPercentToAdd;
			return buffFastXP;
		}
	}
}
