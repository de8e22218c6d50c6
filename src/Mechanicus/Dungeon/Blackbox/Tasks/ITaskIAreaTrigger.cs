/*
 * An area-trigger task configured with a skillable node.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskIAreaTrigger : ITask
    {
        void SetINodeSkillable(INodeSkillable nodeSkillable);
    }
}
