/*
 * A buff that returns an ITaskBuff for its noosphere-exit trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerNoosphereExit : IBuff
    {
        ITaskBuff GetTask();
    }
}
