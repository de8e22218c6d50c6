/*
 * Singleton marker buff whose body declares no fields, properties or methods.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffFlayedOneBleedingTarget : Buff, IBuffSingleton, IBuff
	{
	}
}
