/*
 * A task set up with a skillable node and a skill; GetSkill returns that skill.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskNodeSkillable : ITask
    {
        void Setup(INodeSkillable nodeSkillable, ISkill skill);

        ISkill GetSkill();
    }
}
