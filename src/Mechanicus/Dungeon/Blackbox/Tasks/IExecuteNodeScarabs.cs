using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's scarabs component.
    /// </summary>
    public interface IExecuteNodeScarabs : IExecute<NodeScarabs>
    {
    }
}
