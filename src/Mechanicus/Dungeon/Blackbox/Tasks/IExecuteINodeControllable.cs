using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's controllable component.
    /// </summary>
    public interface IExecuteINodeControllable : IExecute<INodeControllable>
    {
    }
}
