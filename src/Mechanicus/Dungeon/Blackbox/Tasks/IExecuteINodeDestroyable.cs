using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's destroyable component.
    /// </summary>
    public interface IExecuteINodeDestroyable : IExecute<INodeDestroyable>
    {
    }
}
