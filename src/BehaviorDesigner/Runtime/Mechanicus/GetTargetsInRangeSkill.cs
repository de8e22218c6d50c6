/*
 * Adds one skill action, without movement, for each destroyable the default target search finds
 * from the caster's current position.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus/Targets/InRange")]
    public class GetTargetsInRangeSkill : GetTargetsInRange
    {
        public bool ignoreMelee;
        protected override void GetTargetActions()
        {
            TargetDestroyableSearch targetSearch = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            // ignoreMelee turns on SetDisableAggroMelee for this search; left false, the search
            // keeps its default melee handling.
            if (ignoreMelee)
                targetSearch.SetDisableAggroMelee();
            targetSearch.SearchTarget(false);
            foreach (TargetDestroyableInfo targetDestroyableInfo in targetSearch.GetTargets())
            {
                targetActions.Add(new TargetAction(skill, targetDestroyableInfo));
            }
        }
    }
}
