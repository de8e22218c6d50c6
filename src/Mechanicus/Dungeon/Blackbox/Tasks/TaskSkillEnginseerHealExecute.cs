/*
 * Heals one destroyable target by a fixed amount. It queues a praying animation, a 1.3 second
 * pause and a buff VFX. It then builds a heal hit from a target info whose damage list is replaced
 * with a single health entry of healValue, and runs the repair task with that hit. A four-second
 * wait, the base execute and the skill-end task follow, in that order.
 */
using System.Collections;
using System.Collections.Generic;

using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillEnginseerHealExecute : TaskINodeSkillableSkillExecute
    {
        private INodeDestroyable target;
        /// <summary>
        /// Heal amount, used for both numbers of the single health damage entry.
        /// </summary>
        private readonly int healValue;

        public TaskSkillEnginseerHealExecute() { }

        public TaskSkillEnginseerHealExecute(INodeSkillable nodeSkillable, ISkill skill, INodeDestroyable target, int healValue) : base(nodeSkillable, skill)
        {
            this.target = target;
            this.healValue = healValue;
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Praying, true));
            // Buffer.
            AppendStep(new StepWait(1.3f));

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, target.GetCenterPosition()));
            TargetDestroyableInfo targetInfo = new TargetDestroyableInfo(item, target);
            // The damage list becomes one entry with healValue in both positions; for example,
            // healValue 3 gives HitInfoDamage(3, 3, HEALTH).
            targetInfo.OverrideDamages(new List<IHitInfoDamage> { new HitInfoDamage(healValue, healValue, DamageConstant.DAMAGE_TYPE.HEALTH) });
            HitInfoHeal hitInfo = new HitInfoHeal(targetInfo);
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().heal, target.GetCenterPosition()));
            yield return Execute(new TaskINodeDestroyableRepair(target, hitInfo));
            // The four-second wait is queued after the repair, before the base execute and the
            // skill-end task run.
            AppendStep(new StepWait(4));
            yield return base.Execute();
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
