using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the whole node, before any other handler.
    /// </summary>
    public interface IExecuteNode : IExecute<Node>
    {
    }
}
