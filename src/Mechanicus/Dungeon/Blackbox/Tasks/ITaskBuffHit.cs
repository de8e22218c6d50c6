/*
 * A buff task that also takes a node as its source.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskBuffHit : ITaskBuff
    {
        void SetSource(INode node);
    }
}
