using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's servo-skull component.
    /// </summary>
    public interface IExecuteNodeServoskull : IExecute<NodeServoskull>
    {
    }
}
