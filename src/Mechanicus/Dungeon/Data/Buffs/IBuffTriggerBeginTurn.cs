/*
 * A buff that returns an ITaskBuff for its begin-turn trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerBeginTurn : IBuff
    {
        ITaskBuff GetTask();
    }
}
