/*
 * A task given a destroyable node and a player node that acts as its source.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskINodeDestroyable : ITask
    {
        void SetINodeDestroyable(INodeDestroyable nodeDestroyable);
        void SetSource(INodePlayer source);
    }
}
