/*
 * Empty abstract subtype of BuffPlayer that some player buffs derive from instead.
 */
namespace Mechanicus.Dungeon.Data.Buffs {
    public abstract class BuffPlayerOnly : BuffPlayer {
    }
}
