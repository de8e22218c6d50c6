/*
 * Runs the dispersion shield buff skill. It queues the caster's DispersionShield animation trigger
 * and a wait for its Attack_Hit event, lets the inherited buff-target execution run, then clears
 * trigger events and pauses for one second. For each target passed to BuffAdded, it plays a
 * generic buff VFX at the target's center, parented to its pivot.
 */
using System.Collections;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDispersionShieldExecute : TaskSkillBuffTargetExecute
    {
        public TaskSkillDispersionShieldExecute() { }
        public TaskSkillDispersionShieldExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.DispersionShield, true));
            // This wait is appended before base.Execute, so every step the base queues comes after
            // it in the step order.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));
            yield return base.Execute();
            // This is appended after the base steps, so the triggers and events from the shield
            // animation are cleared at the very end.
            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));
            AppendStep(new StepWait(1f));
        }

        protected override IEnumerator BuffAdded(TargetBuffableInfo target)
        {
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, target.GetTarget().GetCenterPosition())
                .SetParent(target.GetTarget().GetPivot()));
            // The hook only queues the VFX step and does no waiting of its own.
            yield break;
        }
    }
}
