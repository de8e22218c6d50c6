/*
 * A single-instance buff holding a radius. Clone copies it onto the base copy.
 */
namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffXenoTech : Buff, IBuffSingleton {
		public float radius;
		
		public BuffXenoTech() {

		}

		public override object Clone() {
			var buff = (BuffXenoTech)base.Clone();

			buff.radius = this.radius;
			
			return buff;
		}
	}
}
