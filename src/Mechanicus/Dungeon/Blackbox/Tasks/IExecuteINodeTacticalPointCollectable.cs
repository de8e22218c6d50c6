using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's tactical point component.
    /// </summary>
    public interface IExecuteINodeTacticalPointCollectable : IExecute<INodeTacticalPointCollectable>
    {
    }
}
