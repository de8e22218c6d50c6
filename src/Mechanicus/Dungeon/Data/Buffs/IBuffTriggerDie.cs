/*
 * A buff that returns an ITaskBuff for its die trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerDie : IBuff
    {
        ITaskBuff GetTask();
    }
}
