/*
 * Singleton marker buff that derives from BuffPlayerOnly rather than directly from Buff.
 */
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffDungeonModifierNecronInitiative : BuffPlayerOnly, IBuffSingleton, IBuff
	{
	}
}
