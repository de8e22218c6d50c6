using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's spawn area, after every other handler.
    /// </summary>
    public interface IExecuteIAreaSpawn : IExecute<IAreaSpawn>
    {
    }
}
