/*
 * A single-instance buff carrying one TYPE outcome, which Randomize rolls and Clone carries over.
 */
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffMachineSpirit : Buff, IBuffSingleton {
		public enum TYPE {
			NONE,
			CANCEL,
			HALF,
			CRITICAL
		}

		public TYPE type;

		/// <summary>
		/// Range(0, 100) yields 0 to 99. Rolls 0–19 give CANCEL (20%), 20–59 give HALF (40%), and
		/// 60–99 give CRITICAL (40%). NONE is never picked.
		/// </summary>
		public void Randomize() {
			int random = UnityEngine.Random.Range(0, 100);

			if (random < 20) {
				type = TYPE.CANCEL;
			} else if (random < 60) {
				type = TYPE.HALF;
			} else {
				type = TYPE.CRITICAL;
			}
		}
		
		public override object Clone() {
			var buff = (BuffMachineSpirit)base.Clone();

			buff.type = this.type;
			
			return buff;
		}
	}
}
