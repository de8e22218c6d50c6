/*
 * Empty abstract buff subtype that the player buffs in this namespace derive from, directly or
 * through intermediate bases.
 */
namespace Mechanicus.Dungeon.Data.Buffs
{
    public abstract class BuffPlayer : Buff {
    }
}
