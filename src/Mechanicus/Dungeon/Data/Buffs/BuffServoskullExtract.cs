/*
 * A single-instance buff holding a serialized per-turn collection cap. GetMaxCollectPerTurn
 * exposes it read-only, and Clone copies it.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffServoskullExtract : Buff, IBuffSingleton {
		[SerializeField]
		private int maxCollectPerTurn;
		
		public BuffServoskullExtract() {

		}

		public int GetMaxCollectPerTurn() {
			return this.maxCollectPerTurn;
		}

		public override object Clone() {
			var buff = (BuffServoskullExtract)base.Clone();

			buff.maxCollectPerTurn = this.maxCollectPerTurn;
			
			return buff;
		}
	}
}
