/*
 * A buff that returns an ITaskBuff for its owner's end-turn trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffPlayerTriggerEndTurnOwner : IBuff
    {
        ITaskBuff GetTask();
    }
}
