/*
 * Plays the defensive matrix skill from its user toward one target. It runs the base execute
 * first. It then queues an interact animation, a two-second defensive line VFX from the user's
 * centre to the target's centre, and a buff VFX on the user. Each defensive matrix buff in the
 * skill's buff list is pointed at the target and added to the user, and other buff types in the
 * list are skipped. A final 2.5 second wait closes the sequence.
 */
using System.Collections;

using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDefensiveMatrixExecute : TaskINodeSkillableSkillExecute
    {
        private TargetDestroyableInfo target;

        public TaskSkillDefensiveMatrixExecute() { }

        public TaskSkillDefensiveMatrixExecute(INodeSkillable nodeSkillable, ISkill skill, TargetDestroyableInfo target) : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Interract, true));

            // The line's direction is the target centre minus the user centre; for example, a user
            // at (0,0,0) and a target at (3,0,4) give the direction (3,0,4).
            StepVFXPlay<VFXDefensiveLine> stepAttackLine = new StepVFXPlay<VFXDefensiveLine>(AssetLibrary.Get<VFXLibrary>().defensiveLine, item.GetCenterPosition(), target.GetTarget().GetCenterPosition() - item.GetCenterPosition());
            stepAttackLine.GetVfx().SetDuration(2);
            stepAttackLine.GetVfx().SetTarget(target.GetTarget().GetCenterPosition());
            AppendStep(stepAttackLine);

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));
            // The buff goes on the user, not the target, and this as-cast gives null when the user
            // is not buffable.
            INodeBuffable buffable = item as INodeBuffable;
            foreach (Buff buff in skill.Get<SkillBehaviourTargetBuffable>().GetBuffs())
            {
                BuffDefensiveMatrix buffDef = buff as BuffDefensiveMatrix;
                if (buffDef != null)
                {
                    // Target is the target node as INodeSkillable, so it is null for a target that
                    // is not skillable; it is set on the buff object before that buff is added.
                    buffDef.Target = target.GetTarget() as INodeSkillable;
                    yield return Execute(new TaskINodeBuffableAdd(buffable, buff));
                }
            }

            AppendStep(new StepWait(2.5f));
        }
    }
}
