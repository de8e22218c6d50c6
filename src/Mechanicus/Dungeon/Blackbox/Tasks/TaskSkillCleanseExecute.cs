/*
 * Runs the cleanse skill on one buffable target. It queues a praying animation, a pause, a buff
 * VFX and a "cleansed" HUD label on the target. It then removes every burn, acid and
 * tesla-movement buff the target holds, each through its own removal task. After a closing wait it
 * runs the base execute and then the skill-end task, so the skill ends only once the removals are
 * done.
 */
using System.Collections;

using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillCleanseExecute : TaskINodeSkillableSkillExecute
    {
        private INodeBuffable target;

        public TaskSkillCleanseExecute() { }

        public TaskSkillCleanseExecute(INodeSkillable nodeSkillable, ISkill skill, INodeBuffable target) : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Praying, true));
            // Buffer.
            AppendStep(new StepWait(1.3f));

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, target.GetCenterPosition()));

            AppendStep(new StepHUDINodeTextInfoShow(target, 1.5f)
                .SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Update1.Effects_HUD_Cleansed), ColorConstant.upData));
            // Each removal is a separate subtask that finishes before the next starts, and the
            // three buff kinds are always handled in this fixed order: burn, acid, then tesla
            // movement.
            foreach (BuffBurn buff in target.GetBuffs().Gets<BuffBurn>())
            {
                yield return Execute(new TaskINodeBuffableRemove(target, buff));
            }
            foreach (BuffAcid buff in target.GetBuffs().Gets<BuffAcid>())
            {
                yield return Execute(new TaskINodeBuffableRemove(target, buff));
            }
            foreach (BuffTeslaMovement buff in target.GetBuffs().Gets<BuffTeslaMovement>())
            {
                yield return Execute(new TaskINodeBuffableRemove(target, buff));
            }
            AppendStep(new StepWait(1.5f));
            // The base execute runs only after the removals and the closing wait have been queued,
            // and the skill-end task comes after it.
            yield return base.Execute();
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
