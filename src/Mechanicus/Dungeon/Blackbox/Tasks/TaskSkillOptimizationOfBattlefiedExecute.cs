/*
 * Buffs one target with presentation. The user and target turn to face each other, without
 * SetInstant here. The user plays the Command animation, then a sound plays on the user and a buff
 * effect plays at the target. ApplyBuffs runs one add-buff task per buff taken from the skill's
 * SkillBehaviourTargetBuffable. A 1.5-second wait is appended afterwards, and the base Execute is
 * yielded last.
 */
using System.Collections;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillOptimizationOfBattlefiedExecute : TaskINodeSkillableSkillExecute
    {
        private TargetDestroyableInfo target;
        
        public TaskSkillOptimizationOfBattlefiedExecute(){}
        
        public TaskSkillOptimizationOfBattlefiedExecute(INodeSkillable nodeSkillable, ISkill skill, TargetDestroyableInfo target) : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepINodeLookAt(item, target.GetTarget().GetCenterPosition(), 360f, DG.Tweening.Ease.InSine));
            AppendStep(new StepINodeLookAt(target.GetTarget(), item.GetCenterPosition(), 360f, DG.Tweening.Ease.InSine).SetIsTarget());
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Command));
            AppendStep(new StepWait(1.2f));

            AppendStep(new StepFmodEventPlayOneShotAttached("event:/UI/UI_ARMES_et_UTILITIES/M_UI_USE_BrainCanister", item.Get().gameObject));
            AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().genericBuffAdded, target.GetTarget().GetCenterPosition()));

            yield return ApplyBuffs(target.GetTarget());
            AppendStep(new StepWait(1.5f));
            
            yield return base.Execute();
        }

        /// <summary>
        /// The parameter shadows the target field. It returns without effect when the target is not
        /// INodeBuffable or the skill has no SkillBehaviourTargetBuffable. Otherwise each buff runs
        /// as its own TaskINodeBuffableAdd, one after another, in the order GetBuffs returns them.
        /// </summary>
        private IEnumerator ApplyBuffs(INodeDestroyable target)
        {
            INodeBuffable targetBuffable = target as INodeBuffable;
            if (targetBuffable == null) yield break;
            
            SkillBehaviourTargetBuffable behaviourTargetBuffable = skill.Get<SkillBehaviourTargetBuffable>();
            if (behaviourTargetBuffable != null)
            {
                foreach (Buff buff in behaviourTargetBuffable.GetBuffs())
                {
                    yield return Execute(new TaskINodeBuffableAdd(targetBuffable, buff));
                }
            }
        }
    }
}
