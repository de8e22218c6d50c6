/*
 * A buff that returns an ITaskBuff for its end-of-full-turn trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerEndFullTurn : IBuff
    {
        ITaskBuff GetTask();
    }
}
