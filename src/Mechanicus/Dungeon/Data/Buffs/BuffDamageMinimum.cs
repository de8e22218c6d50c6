/*
 * Buff subtype with an empty body that relies on Buff for everything.
 */
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffDamageMinimum : Buff
	{
	}
}
