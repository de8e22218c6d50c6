/*
 * Lists collectable tactical points the caster can act on from where it stands, using the skill's
 * default target info. Only a caster that is an INodeHacker gets any; others leave the list empty,
 * and the update fails.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus/Targets/InRange")]
    public class GetTargetsCollectableInRangeSkill : GetTargetsInRange
    {
        protected override void GetTargetActions()
        {
            INodeHacker nodeHacker = nodeSkillable as INodeHacker;
            if (nodeHacker != null)
            {
                TargetTacticalPointCollectableSearch targetSearch = new TargetTacticalPointCollectableSearch(nodeHacker, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
                targetSearch.SearchTarget(false);
                foreach (TargetTacticalPointCollectableInfo tacticalPointInfo in targetSearch.GetTargets())
                {
                    // These actions have no move attached.
                    targetActions.Add(new TargetAction(skill, tacticalPointInfo));
                }
            }
        }
    }
}
