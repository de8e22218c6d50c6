/*
 * Plays a repair on one target. User and target first turn instantly to face each other, and the
 * user plays the Repair animation. The target plays Repaired unless it is the user itself, then
 * heal and spark effects play at the target. A repair task runs with a heal hit built from the
 * target info. The base Execute is yielded first, so these steps are appended after it, and a
 * four-second wait is appended after the repair task.
 */
using System.Collections;
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillHealingClawExecute : TaskINodeSkillableSkillExecute
    {
        private TargetDestroyableInfo target;
        
        public TaskSkillHealingClawExecute(){}
    	
        public TaskSkillHealingClawExecute(INodeSkillable nodeSkillable, ISkill skill, TargetDestroyableInfo target) : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
            
            AppendStep(new StepINodeLookAt(item, target.GetTarget().GetCenterPosition(), 360f, Ease.InSine).SetInstant());
            AppendStep(new StepINodeLookAt(target.GetTarget(), item.GetCenterPosition(), 360f, Ease.InSine).SetIsTarget().SetInstant());
            AppendStep(new StepWait(0.5f));

            // The heal hit is built once from the target info and is handed to
            // TaskINodeDestroyableRepair further down.
            HitInfoHeal hitInfo = new HitInfoHeal(target);
    		
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Repair));
            AppendStep(new StepWait(1.5f));
    		
            // For a self-heal the target wraps the same object as the user, so only the user's
            // Repair trigger plays and that object gets no second trigger.
            if (item.Get() != target.GetTarget().Get())
                AppendStep(new StepINodeAnimateStateFactory(target.GetTarget(), NodeConfig.TRIGGER.Repaired));
            
            AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().heal, target.GetTarget().GetCenterPosition()));
            
            // Sparks sit 1.1 units above the target's centre; for example, a centre at y 0.8
            // places them at y 1.9.
            Vector3 sparksPosition = target.GetTarget().GetCenterPosition();
            sparksPosition.y += 1.1f;
            
            AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().repairSparks, sparksPosition));
            
            yield return Execute(new TaskINodeDestroyableRepair(target.GetTarget(), hitInfo));
    		
            AppendStep(new StepWait(4f));
        }
    }
}
