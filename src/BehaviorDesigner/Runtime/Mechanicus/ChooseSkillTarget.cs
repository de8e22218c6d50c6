/*
 * Base for choose filters that need a skill: OnStart looks up the caster's skill by skillTag so
 * CheckTarget overrides can read it.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    public abstract class ChooseSkillTarget : ChooseTarget
    {
        public SkillBehaviourTag.TAG skillTag;
        
        protected ISkill skill;
        
        
        public override void OnStart()
        {
            base.OnStart();
            skill = nodeSkillable.GetSkills().Get(skillTag);
        }
    }
}
