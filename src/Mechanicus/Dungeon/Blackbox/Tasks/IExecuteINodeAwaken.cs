using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's awakable component.
    /// </summary>
    public interface IExecuteINodeAwaken : IExecute<INodeAwakable>
    {
    }
}
