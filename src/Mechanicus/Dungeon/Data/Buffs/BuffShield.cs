/*
 * A single-instance shield buff with an amount and a radius. GetArea lazily builds a circular area
 * whose range comes from shieldRange.
 */
using ZenveVik.Utils;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffShield : Buff, IBuffSingleton {
		public int shieldAmount;
		
		[SerializeField]
		private float shieldRange;
		
		public BuffShield() {

		}
		
		public override object Clone() {
			var buff = (BuffShield)base.Clone();

			// Forced on every clone regardless of the source's setting.
			buff.decreaseBehaviour = DECREASE_BEHAVIOUR.TIMELINE_TURN;

			buff.shieldAmount = this.shieldAmount;
			buff.shieldRange = this.shieldRange;

			return buff;
		}

		private AreaRangeCircle area;
		public AreaRange GetArea() {
			if (this.area == null) {
				this.area = new AreaRangeCircle();
				this.area.Initialize(this.GetRange);
			}
			return this.area;
		}

		/// <summary>
		/// Ignores its argument and always returns 0 to shieldRange. For example, shieldRange 3
		/// gives a circle from 0 to 3.
		/// </summary>
		private ValueRangeFloat GetRange(ValueRangeFloat range) {
			return new ValueRangeFloat {
				Min = 0,
				Max = this.shieldRange
			};
		}
	}
}
