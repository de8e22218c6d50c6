/*
 * A single-instance marker buff with no fields or triggers.
 */
namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffLychguardBerserk : Buff, IBuffSingleton {
		public BuffLychguardBerserk() {

		}
	}
}
