using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's hacker component.
    /// </summary>
    public interface IExecuteINodeHacker : IExecute<INodeHacker>
    {
    }
}
