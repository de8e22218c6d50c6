/*
 * A skill task that accumulates destroyable targets one call at a time; the attack task interface
 * builds on it.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskNodeSkillableSkillTargetDestroyable : ITaskNodeSkillableSkill
    {
        void AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo);
    }
}
