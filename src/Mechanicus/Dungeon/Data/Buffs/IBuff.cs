/*
 * The base buff contract, which returns the underlying Buff.
 */
namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuff
    {
        Buff GetBuff();
    }
}
