/*
 * A buff that returns a hit task, which also accepts a source node.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerHit : IBuff
    {
        ITaskBuffHit GetTask();
    }
}
