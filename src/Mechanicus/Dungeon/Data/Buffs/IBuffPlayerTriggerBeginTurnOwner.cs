/*
 * A buff that returns an ITaskBuff for its owner's begin-turn trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffPlayerTriggerBeginTurnOwner : IBuff
    {
        ITaskBuff GetTask();
    }
}
