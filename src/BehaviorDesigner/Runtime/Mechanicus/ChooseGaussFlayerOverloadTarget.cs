/*
 * Rejects a candidate unless enough units stand around it. A second target search runs around the
 * candidate, with the candidate itself excluded. Its settings come from GetInfo(1) of the skill's
 * target behaviour. The found units whose owner's faction type is MECHANICUS are counted against
 * minTargetInSplash.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus/Choose/Skill")]
    public class ChooseGaussFlayerOverloadTarget : ChooseSkillTarget
    {
        [SerializeField] private int minTargetInSplash;

        protected override bool CheckTarget(TargetAction targetAction)
        {
            TargetDestroyableSearch targetSearch = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetInfo(1));
            targetSearch.SetDisableAggroMelee();
            targetSearch.SetOrigin(targetAction.TargetDestroyableInfo.GetTarget());
            targetSearch.AddExcludedTarget(targetAction.TargetDestroyableInfo.GetTarget());
            targetSearch.SearchTarget(false);
            int allies = 0;
            foreach (TargetDestroyableInfo targetDestroyableInfo in targetSearch.GetTargets())
            {
                if (targetDestroyableInfo.GetTarget().GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
                    allies++;
            }
            // Example: with minTargetInSplash 2 and one counted unit, 1 < 2 gives false; a value
            // of 0 lets every candidate pass.
            if(allies < minTargetInSplash)
                return false;
            return true;
        }
    }
}
