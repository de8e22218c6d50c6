/*
 * A task configured with an interactive node.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskINodeInteractive : ITask
    {
        void SetINodeInteractive(INodeInteractive nodeInteractive);
    }
}
