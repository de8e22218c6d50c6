/*
 * A buff that returns an ITaskBuff for its spawn trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerSpawn : IBuff
    {
        ITaskBuff GetTask();
    }
}
