/*
 * A buff that returns an ITaskBuff for its attack trigger.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffTriggerAttack : IBuff
    {
        ITaskBuff GetTask();
    }
}
