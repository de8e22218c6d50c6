/*
 * A skill task that accumulates collectable tactical-point targets one AddTargetInfo call at a
 * time.
 */
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskNodeSkillableSkillTargetCollectable : ITaskNodeSkillableSkill
    {
        void AddTargetInfo(TargetTacticalPointCollectableInfo targetCollectableInfo);
    }
}
