/*
 * Behavior-tree conditions that gate a skill. The base task resolves the skill matching skillTag
 * from the node's skill set when it starts, and succeeds only when that skill's info reports no
 * action error. The wall and resurrection-orb subclasses run that base check first. The
 * resurrection orb also needs at least one reviveable target. The random living-metal variant
 * replaces the test with a scan of living metal heights.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Skills/CanExecute")]
    public class CanExecute : ConditionalINodeSkillable
    {
        /// <summary>
        /// Tag used in OnStart to look up the skill this condition tests.
        /// </summary>
        public SkillBehaviourTag.TAG skillTag;
        /// <summary>
        /// Passed straight to the skill info's CanExecute check, which decides its effect.
        /// </summary>
        public bool ignoreAggroMelee;

        protected ISkill skill;
        
        public override void OnStart()
        {
            base.OnStart();
            // Resolved once per task start, so every OnUpdate tick reuses the same skill instance.
            skill = this.nodeSkillable.GetSkills()
                .Get(this.skillTag);
        }

        public override TaskStatus OnUpdate()
        {
            // global:: is needed because inside this namespace the name Mechanicus would resolve
            // to BehaviorDesigner.Runtime.Mechanicus. Any error code other than NONE counts as
            // failure.
            if (skill.GetInfo().CanExecute(ignoreAggroMelee) != global::Mechanicus.Dungeon.Config.ActionErrorConfig.ERROR.NONE)
            {
                return TaskStatus.Failure;
            }
            return TaskStatus.Success;
        }
    }
    
    
    [TaskCategory("Mechanicus/Skills/CanExecute")]
    public class CanExecuteSkillLivingMetalRandom : CanExecute
    {
        public override TaskStatus OnUpdate()
        {
            // Succeeds only when every living metal has data.height of 1 or less, so a height of 2
            // anywhere fails. An empty set succeeds.
            HashSet<LivingMetal> livingMetals = LivingMetals.GetAll();
            foreach (LivingMetal livingMetal in livingMetals)
            {
                if (livingMetal.data.height > 1)
                {
                    return TaskStatus.Failure;
                }
            }

            return TaskStatus.Success;
        }
    }
    
    [TaskCategory("Mechanicus/Skills/CanExecute")]
    public class CanExecuteSkillLivingMetalWall : CanExecute
    {
        public override TaskStatus OnUpdate()
        {
            // Adds nothing beyond the base skill check.
            if (base.OnUpdate () == TaskStatus.Failure)
            {
                return TaskStatus.Failure;
            }

            return TaskStatus.Success;
        }
    }
    
    [TaskCategory("Mechanicus/Skills/CanExecute")]
    public class CanExecuteSkillResurrectionOrb : CanExecute
    {
        public override TaskStatus OnUpdate()
        {
            if (base.OnUpdate() == TaskStatus.Failure)
            {
                return TaskStatus.Failure;
            }

            // Even when the skill could run, the task fails if there is no reviveable destroyable
            // to target.
            var active = SearchINodeDestroyableFactory.GetAllReviveable();
            if (active.Count == 0)
            {
                return TaskStatus.Failure;
            }
            
            return TaskStatus.Success;
        }
    }
}
