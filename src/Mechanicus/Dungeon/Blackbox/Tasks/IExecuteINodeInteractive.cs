using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's interactive component.
    /// </summary>
    public interface IExecuteINodeInteractive : IExecute<INodeInteractive>
    {
    }
}
