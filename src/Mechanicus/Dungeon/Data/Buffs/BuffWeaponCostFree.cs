/*
 * A marker buff with no fields or triggers.
 */
namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffWeaponCostFree :Buff {
		public BuffWeaponCostFree() {

		}
	}
}
