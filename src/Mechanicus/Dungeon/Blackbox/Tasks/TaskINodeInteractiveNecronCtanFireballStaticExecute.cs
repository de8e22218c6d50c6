/*
 * Triggers a static Ctan fireball's area skill. It looks up the CTAN_FIREBALL_STATIC_AREA skill,
 * searches for targets from this node using that skill's default targeting, and queues the area
 * VFX at the node's centre. Each target is then handled on its own timeline layer: dead targets
 * are disintegrated and living ones take a special-type hit. The node's health bar stays shown
 * throughout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeInteractiveNecronCtanFireballStaticExecute : TaskINodeInteractive<NodeNecronCtanFireballStatic>
	{
		public TaskINodeInteractiveNecronCtanFireballStaticExecute()
		{
		}

        public static bool CanExecute(INodeInteractive nodeInteractive)
        {
            return true;
        }

        public override IEnumerator Execute()
        {
            yield return WaitUntilTimelineEmpty.Default;

            INodeSkillable nodeSkillable = nodeInteractive as NodeNecronCtanFireballStatic;
            // The skill is read through ISkillable, while targeting uses the INodeSkillable cast
            // of the same node.
            ISkill skill = ((ISkillable)nodeInteractive).GetSkills().Get(SkillBehaviourTag.TAG.CTAN_FIREBALL_STATIC_AREA);

            INodeDestroyable nodeDestroyable = nodeInteractive as NodeNecronCtanFireballStatic;
            AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable, -1f));

            SkillBehaviourTarget bTarget = skill.Get<SkillBehaviourTarget>();

            // The search runs when the task runs, so the target list reflects the board before
            // this task applies any hit.
            TargetDestroyableSearch search = new TargetDestroyableSearch(nodeSkillable, bTarget.GetDefaultInfo());
            search.SearchTarget(); 
            
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().ctanFireballStaticArea, nodeSkillable.GetCenterPosition()));

            for (int i = 0; i < search.GetTargets().Count; i++)
            {
	            TargetDestroyableInfo target = search.GetTargets()[i];
	            // Each target index gets its own character layer, so effects on different targets
	            // can play on separate layers.
	            TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(i);
	            
	            // Targets that are already dead are disintegrated instead of hit.
	            if (SearchAllConstraints.Dead(target.GetTarget()))
	            {
		            yield return Execute(new TaskINodeDestroyableDisintegrate(target.GetTarget(), nodeInteractive).SetStepLayer(layer));
	            }
	            else
	            {
		            IHitInfo hitInfoBasicAttack = new HitInfoBasicAttack(target, TaskConfig.TASK_ATTACK_TYPE.SPECIAL);
		            yield return Execute(new TaskINodeSkillableHitFactory(target.GetTarget(), nodeInteractive, hitInfoBasicAttack, skill).SetDisableDialog(true).SetStepLayer(layer));
		            AppendStep(new StepWaitLastStepLayer(layer));
	            }
            }
            
            yield return WaitUntilTimelineEmpty.Default;

            // With no targets, nothing else fills the timeline, so a one-second pause keeps the
            // health bar on screen briefly before it hides.
            if (search.GetTargets().Count == 0)
				AppendStep(new StepWait(1f));
            
            AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
        }
    }
}
