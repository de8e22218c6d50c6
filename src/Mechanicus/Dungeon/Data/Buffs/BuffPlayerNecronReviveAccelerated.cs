/*
 * A single-instance, player-only buff selecting how fast a revive happens, stored as a TYPE copied
 * by Clone.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPlayerNecronReviveAccelerated : BuffPlayerOnly, IBuffSingleton {
		/// <summary>
		/// Declared order gives ONE_TURN 0, INSTANT 1 and TWO_TURN 2, so an unset type is ONE_TURN.
		/// </summary>
		public enum TYPE {
			ONE_TURN,
			INSTANT,
			TWO_TURN,
		}
		
		public TYPE type;
		
		public BuffPlayerNecronReviveAccelerated() {
			
		}
		
		public override object Clone() {
			var buff = (BuffPlayerNecronReviveAccelerated)base.Clone();

			buff.type = this.type;
			
			return buff;
		}
	}
}
