using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's death mark component.
    /// </summary>
    public interface IExecuteNodeNecronDeathMark : IExecute<NodeNecronDeathMark>
    {
    }
}
