/*
 * Shared base for target-gathering conditions. OnStart resolves the skill by skillTag and empties
 * both the shared and local action lists. Subclasses fill targetActions, and CheckTargetActions
 * narrows them to the aggro target before publishing.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus")]
    public abstract class GetTargets : ConditionalINodeSkillable
    {
        public SharedListTargetAction sharedTargetActions;
        
        public SkillBehaviourTag.TAG skillTag;
        
        protected readonly List<TargetAction> targetActions = new List<TargetAction>() ;
        protected ISkill skill;
        
        public override void OnStart()
        {
            base.OnStart();
            skill = nodeSkillable.GetSkills().Get(skillTag);
            // sharedTargetActions.Value must already hold a list here.
            sharedTargetActions.Value.Clear();
            targetActions.Clear();
        }
        
        protected void CheckTargetActions()
        {
            // With no aggro target every action stays.
            INodeDestroyable target = SearchINodeSkillableConstraints.GetAggroTarget(nodeSkillable);
            if (target == null)
                return;
            for (int i = targetActions.Count - 1; i >= 0; i--)
            {
                // Actions without target info, such as move-only ones, are always kept.
                if (targetActions[i] == null || targetActions[i].TargetDestroyableInfo == null)
                    continue;
                if(targetActions[i].TargetDestroyableInfo.GetTarget() != target)
                    targetActions.RemoveAt(i);
            }
        }
    }
}
