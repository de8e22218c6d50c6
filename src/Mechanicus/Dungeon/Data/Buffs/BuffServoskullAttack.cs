/*
 * A single-instance buff holding a serialized damage amount. GetNbDamage exposes it read-only, and
 * Clone carries it to copies.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffServoskullAttack : Buff, IBuffSingleton {
		[SerializeField]
		private int nbDamage;
		
		public BuffServoskullAttack() {

		}
		
		public int GetNbDamage() {
			return this.nbDamage;
		}

		public override object Clone() {
			var buff = (BuffServoskullAttack)base.Clone();

			buff.nbDamage = this.nbDamage;

			return buff;
		}
	}
}
