/*
 * Adds physical damage, defaulting to 1. Clone copies the amount so clones keep it.
 */
namespace Mechanicus.Dungeon.Data.Buffs {
    public class BuffPhysicalDamage : Buff {
		public int damageAdded = 1;
		
        public BuffPhysicalDamage() {

        }

        public override object Clone() {
            var buff = (BuffPhysicalDamage)base.Clone();

            buff.damageAdded = this.damageAdded;

            return buff;
        }
    }
}
