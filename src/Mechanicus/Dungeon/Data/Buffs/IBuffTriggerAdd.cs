/*
 * A buff that returns an ITaskBuff for its add trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerAdd : IBuff
    {
        ITaskBuff GetTask();
    }
}
