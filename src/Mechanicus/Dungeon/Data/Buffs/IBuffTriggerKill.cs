/*
 * A buff that returns a kill task, which also accepts a target node.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerKill : IBuff
    {
        ITaskBuffKill GetTask();
    }
}
