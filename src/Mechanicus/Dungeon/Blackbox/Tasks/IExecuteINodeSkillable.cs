using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A TaskNode that runs on the node's skillable component.
    /// </summary>
    public interface IExecuteINodeSkillable : IExecute<INodeSkillable>
    {
    }
}
