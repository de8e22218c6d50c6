using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's buffable component.
    /// </summary>
    public interface IExecuteINodeBuffable : IExecute<INodeBuffable>
    {
    }
}
