/*
 * Singleton marker buff whose body declares nothing beyond Buff.
 */
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffEscape : Buff, IBuffSingleton, IBuff
	{
	}
}
