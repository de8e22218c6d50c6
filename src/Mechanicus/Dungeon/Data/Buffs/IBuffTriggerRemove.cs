/*
 * A buff that returns an ITaskBuff for its remove trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerRemove : IBuff
    {
        ITaskBuff GetTask();
    }
}
