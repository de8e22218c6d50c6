/*
 * Keeps a candidate action only if its target fits the flayed-one rule. When there is an aggro
 * target, only that exact target passes. Otherwise the target must be buffable and carry a
 * BuffFlayedOneBleedingTarget buff.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus/Choose/Skill")]
    public class ChooseFlayedOneTarget : ChooseSkillTarget
    {
        protected override bool CheckTarget(TargetAction targetAction)
        {
            // The aggro check runs first, so a forced target overrides the bleeding-buff test
            // entirely.
            INodeDestroyable target = SearchINodeSkillableConstraints.GetAggroTarget(nodeSkillable);
            if (target != null)
            {
                if (target == targetAction.TargetDestroyableInfo.GetTarget())
                    return true;
                return false;
            }
            INodeBuffable targetBuffable = targetAction.TargetDestroyableInfo.GetTarget() as INodeBuffable;
            if (targetBuffable == null)
                return false;
            if (targetBuffable.GetBuffs().Get<BuffFlayedOneBleedingTarget>() == null)
                return false;
            return true;
        }
    }
}
