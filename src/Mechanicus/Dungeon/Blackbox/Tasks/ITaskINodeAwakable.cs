/*
 * A task configured with an awakable node.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskINodeAwakable : ITask
    {
        void SetINodeAwakable(INodeAwakable nodeAwakable);
    }
}
