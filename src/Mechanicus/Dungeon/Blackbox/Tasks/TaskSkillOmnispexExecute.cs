/*
 * Carries out the Omnispex skill on one chosen target: it queues the user turning toward the
 * target, an interact animation, a sound and two visual effects, then adds the skill's
 * defensive-matrix buffs to the user with the target recorded in each. When the target is not an
 * INodeSkillable, nothing runs, not even the base execute.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillOmnispexExecute : TaskINodeSkillableSkillExecute
    {
        private TargetDestroyableInfo target;

        public TaskSkillOmnispexExecute()
        {
        }

        public TaskSkillOmnispexExecute(INodeSkillable nodeSkillable, ISkill skill, TargetDestroyableInfo target) : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            if (!(target.GetTarget() is INodeSkillable))
            {
                yield break;
            }

            yield return base.Execute();

            AppendStep(new StepINodeLookAt(item, target.GetTarget().GetCenterPosition(), 360f, DG.Tweening.Ease.InSine));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Interract));
            AppendStep(new StepWait(0.3f));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/UI/UI_ARMES_et_UTILITIES/M_UI_USE_Omnipex", item.Get().gameObject));

            
            // The line effect starts at the user's center, is oriented along the direction to the
            // target, and is set to last 2 seconds and end at the target's center.
            var stepAttackLine = new StepVFXPlay<VFXDefensiveLine>(AssetLibrary.Get<VFXLibrary>().defensiveLine, item.GetCenterPosition(),
                (target.GetTarget().GetCenterPosition() - item.GetCenterPosition()));

            stepAttackLine.GetVfx().SetDuration(2f);
            stepAttackLine.GetVfx().SetTarget(target.GetTarget().GetCenterPosition());
            AppendStep(stepAttackLine);

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));

            var buffable = item as INodeBuffable;
            // Only BuffDefensiveMatrix entries are used: each gets the target as its Target and is
            // added to the user, not to the target, and buffs of other types are skipped.
            foreach (Buff buff in skill.Get<SkillBehaviourTargetBuffable>().GetBuffs())
            {
                var buffDef = buff as BuffDefensiveMatrix;
                if (buffDef != null)
                {
                    buffDef.Target = (target.GetTarget() as INodeSkillable);
                    yield return Execute(new TaskINodeBuffableAdd(buffable, buff));
                }
            }

            AppendStep(new StepWait(1f));
        }
    }
}
