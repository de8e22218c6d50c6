using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's tech-priest component.
    /// </summary>
    public interface IExecuteNodeTechpriest : IExecute<NodeTechpriest>
    {
    }
}
