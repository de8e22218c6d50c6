/*
 * Holds a physical and an energy armor amount. Clone copies both onto the base copy so clones keep
 * the same values.
 */
namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffKastelanDefenseProtocol : Buff {
		public int armorPhys;
		public int armorEner;
		
		public BuffKastelanDefenseProtocol() {

		}

		public override object Clone() {
			var buff = (BuffKastelanDefenseProtocol) base.Clone();

			buff.armorPhys = armorPhys;
			buff.armorEner = armorEner;

			return buff;
		}
	}
}
