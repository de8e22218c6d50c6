/*
 * Disables one interactive object chosen during preparation. After the base execution the caster
 * turns instantly toward the target and plays its interact animation, with waits around it, and
 * then the disable task runs. The target is set only by the three-argument constructor.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;
using DG.Tweening;
using System.Collections;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillXenoTechExecute : TaskINodeSkillableSkillExecute
    {
        INodeInteractive target;

        public TaskSkillXenoTechExecute() : base() { }
        public TaskSkillXenoTechExecute(INodeSkillable nodeSkillable, ISkill skill, INodeInteractive target) : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // SetInstant makes the turn happen at once instead of tweening over time.
            AppendStep(new StepINodeLookAt(item, target.GetCenterPosition(), 360f, Ease.InSine).SetInstant());
            AppendStep(new StepWait(0.5f));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Interract, true));
            AppendStep(new StepWait(1.5f));

            yield return Execute(new TaskINodeInteractiveDisable(target));

            AppendStep(new StepWait(0.5f));
        }
    }
}
