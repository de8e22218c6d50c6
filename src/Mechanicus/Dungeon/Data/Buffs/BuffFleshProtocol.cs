/*
 * Singleton buff that holds a damage count, nbDamage, 1 by default; Clone copies it onto the clone
 * from base.Clone.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffFleshProtocol : Buff, IBuffSingleton, IBuff
	{
		public int nbDamage = 1;

		public override object Clone()
		{
			BuffFleshProtocol buffFleshProtocol = (BuffFleshProtocol)base.Clone();
			buffFleshProtocol.nbDamage = nbDamage;
			return buffFleshProtocol;
		}
	}
}
