/*
 * A task configured with a buffable node and a buff.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskBuff : ITask
    {
        void SetNodeBuffable(INodeBuffable nodeBuffable);
        void SetBuff(Buff buff);
    }
}
