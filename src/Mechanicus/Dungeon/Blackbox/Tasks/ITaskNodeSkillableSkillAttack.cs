/*
 * A destroyable-target skill task that also stores an attack type, which GetAttackType reads back.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskNodeSkillableSkillAttack : ITaskNodeSkillableSkillTargetDestroyable
    {
        void SetAttackType(TaskConfig.TASK_ATTACK_TYPE value);

        TaskConfig.TASK_ATTACK_TYPE GetAttackType();
    }
}
