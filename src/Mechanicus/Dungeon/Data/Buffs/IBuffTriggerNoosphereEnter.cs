/*
 * A buff that returns an ITaskBuff for its noosphere-enter trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerNoosphereEnter : IBuff
    {
        ITaskBuff GetTask();
    }
}
