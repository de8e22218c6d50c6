/*
 * A buff that returns an ITaskBuff for its end-turn trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerEndTurn : IBuff
    {
        ITaskBuff GetTask();
    }
}
