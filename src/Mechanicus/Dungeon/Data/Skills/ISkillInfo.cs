/*
 * Skill info checks that return ActionErrorConfig errors; the execute and use checks can each
 * ignore melee aggro, which is off by default.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Config;
using Vectrosity;

namespace Mechanicus.Dungeon.Data.Skills
{
    public interface ISkillInfo
    {
        void SetSkill(ISkill skill);

        ActionErrorConfig.ERROR CanExecute(bool ignoreAggroMelee = false);

        ActionErrorConfig.ERROR CanUse(bool ignoreAggroMelee = false);

        ActionErrorConfig.ERROR CanTarget(object obj);
    }
}
