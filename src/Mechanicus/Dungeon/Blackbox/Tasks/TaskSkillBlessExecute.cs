/*
 * Runs a blessing skill on one target. After the base execute, it turns the caster toward the
 * target, plays the praying animation and waits. It then plays the prayer VFX on the target and
 * adds each buff from the skill's buff behaviour as a sub-task. A short wait and the skill-end
 * task close the sequence.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillBlessExecute : TaskINodeSkillableSkillExecute
    {
        private INodeControllable target;

        public TaskSkillBlessExecute(INodeSkillable nodeSkillable, ISkill skill, INodeControllable target)
            : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
            // The as cast yields null for a target that does not implement INodeBuffable, and that
            // value is what every buff-add task receives.
            INodeBuffable buffable = target as INodeBuffable;
            AppendStep(new StepINodeLookAt(base.item, target.GetCenterPosition()));
            AppendStep(new StepINodeAnimateStateFactory(base.item, NodeConfig.TRIGGER.Praying));
            // The 1.4 second wait lets the praying animation play before the VFX and buffs appear.
            AppendStep(new StepWait(1.4f));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().prayerUsed, target.GetCenterPosition()));
            // Each buff runs as its own awaited sub-task, one after another in the order GetBuffs
            // returns them.
            foreach (Buff buff in skill.Get<SkillBehaviourTargetBuffable>().GetBuffs())
            {
                yield return Execute(new TaskINodeBuffableAdd(buffable, buff));
            }
            AppendStep(new StepWait(0.5f));
            yield return Execute(new TaskINodeSkillableSkillEnd(base.item, skill));
        }
    }
}
