/*
 * A buff task that also takes a target node.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskBuffKill : ITaskBuff
    {
        void SetTarget(INode node);
    }
}
