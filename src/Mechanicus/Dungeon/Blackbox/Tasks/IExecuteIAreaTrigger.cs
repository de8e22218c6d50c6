using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's area trigger.
    /// </summary>
    public interface IExecuteIAreaTrigger : IExecute<IAreaTrigger>
    {
    }
}
