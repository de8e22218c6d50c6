/*
 * Plays a line attack that passes through several targets with one attack action aimed at a set
 * destination. Each target's steps run on its own character layer and are staggered by its index,
 * so the projectiles leave in sequence. Dead targets are disintegrated, misses play a dodge with a
 * projectile that flies past, and hits run the Hit hook, buffs and the hit task. SetDestination
 * must be called before the attack starts, because the destination is handed to the action at its
 * start.
 */
using System;
using System.Collections;
using System.Linq;
using DG.Tweening;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackLineThroughtTargetsExecute : TaskINodeSkillableSkillTargetDestroyableExecute
    {
        /// <summary>
        /// Remains Vector3.zero until SetDestination is called.
        /// </summary>
        private Vector3 destination;

        protected TaskSkillAttackLineThroughtTargetsExecute()
        {
        }

        protected TaskSkillAttackLineThroughtTargetsExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
        
        public void SetDestination(Vector3 destination)
        {
            this.destination = destination;
        }
        protected override IEnumerator StartAttack()
        {
            yield return Attack();
        }

        private IEnumerator Attack()
        {
            ActionINodeAttack actionAttack = AddAction<ActionINodeAttack>(new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());
            // Gives the attack action the end point of the line instead of a single target.
            actionAttack.SetCustomDesination(destination);
            actionAttack.CenterCamera();
            actionAttack.LookAtTargets();
            actionAttack.BeginAttack();
            
            for (int i = 0; i < GetTargetInfos().Count; i++)
            {
                TargetDestroyableInfo targetDestroyableInfo = GetTargetInfos()[i];
  
                // Separate layers let the per-target sequences run side by side, with the index
                // waits spacing them.
                TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(i);
    
                actionAttack.SetStepLayer(layer);
          
                INodeDestroyable nodeTargeted = targetDestroyableInfo.GetTarget();
                if (nodeTargeted == null)
                {
                    // A null target is skipped; the remaining targets are still processed.
                    continue;
                }
     
                if (!SearchINodeDestroyableConstraints.Targetable(nodeTargeted))
                {
                    continue;
                }
                
                if (SearchAllConstraints.Dead(nodeTargeted))
                {
                    // Waits for the last default-layer step and then for the index stagger. For
                    // example, with the default 0.1 s, the target at index 2 waits 0.2 s.
                    AppendStep(new StepWaitLastStepLayer(TimelineConfig.LAYER.DEFAULT, TimelineConfig.SUB_LAYER.DEFAULT), layer);
                    AppendStep(new StepWait(i * WaitBetweenProjectiles()), layer);
                    yield return Disintegrate(actionAttack, targetDestroyableInfo, layer);
                    continue;
                }
    
                // The target turns toward the attacker before its branch waits on the default
                // layer.
                AppendStep(new StepINodeLookAt(nodeTargeted, item.GetCenterPosition(), 360f, Ease.InSine).SetIsTarget(), layer);
                AppendStep(new StepWaitLastStepLayer(TimelineConfig.LAYER.DEFAULT, TimelineConfig.SUB_LAYER.DEFAULT), layer);
                IHitInfo hitInfoBasicAttack = new HitInfoBasicAttack(targetDestroyableInfo, attackType);
                if (!hitInfoBasicAttack.HasHit())
                {
                    AppendStep(new StepWait(i * WaitBetweenProjectiles()), layer);
                    yield return Dodge(actionAttack, targetDestroyableInfo, layer, hitInfoBasicAttack);
                    AddAction<ActionHitInfo>(new ActionHitInfo(hitInfoBasicAttack, targetDestroyableInfo, layer));
                    continue;
                    
                }
                else
                {
                    AppendStep(new StepWait(i * WaitBetweenProjectiles()), layer);
                    // No explicit hit point is passed here, unlike the dead and dodge branches,
                    // which supply one.
                    actionAttack.Attack(targetDestroyableInfo, null, hitInfoBasicAttack);
                    yield return Hit();
                    yield return ApplyBuffs(targetDestroyableInfo.GetTarget(), layer); 
                    // No impact callback is passed, so impact visuals come only from the Hit hook.
                    yield return Execute(new TaskINodeSkillableHitFactory(item, item, hitInfoBasicAttack, skill, NodeConfig.EVENT.Attack_Hit, null, NodeConfig.EVENT.Attack_Hit_End).SetStepLayer(layer));
                }
            }
            
            // Resets the action to the task's own step layer so the end-of-attack steps do not
            // land on the last target's layer.
            actionAttack.SetStepLayer(GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER));
            actionAttack.EndAttack();
            actionAttack.EndCenterCamera();
            
            yield return WaitUntilTimelineEmpty.Default;
            AppendStep(new StepWait(1f));
        }

        /// <summary>
        /// Per-index delay between projectiles, in seconds.
        /// </summary>
        protected virtual float WaitBetweenProjectiles()
        {
            return 0.1f;
        }

        /// <summary>
        /// Overridable hook, run once per hit target before buffs; the default does nothing.
        /// </summary>
        protected virtual IEnumerator Hit()
        {
            yield break;
        }

        private IEnumerator Disintegrate(ActionINodeAttack actionAttack, TargetDestroyableInfo targetDestroyableInfo, TimelineConfig.LAYER layer)
        {
            // The dead target is struck 0.3 above its centre, using the empty hit info.
            Vector3 hitPoint = targetDestroyableInfo.GetTarget().GetCenterPosition();
            hitPoint.y += 0.3f;
            actionAttack.Attack(targetDestroyableInfo, hitPoint, HitInfo.emptyHit);
            AppendStep(new StepWaitForNodeEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
            
            yield return Execute(new TaskINodeDestroyableDisintegrate(targetDestroyableInfo.GetTarget(),item).SetStepLayer(layer));
            AppendStep(new StepWait(1f), layer);
        }

        private IEnumerator Dodge(ActionINodeAttack actionAttack, TargetDestroyableInfo targetDestroyableInfo, TimelineConfig.LAYER layer, IHitInfo hitInfo)
        {
            // The miss ray starts at the attacker's first search point, passes the target point,
            // and reaches the skill's maximum range plus 2. For example, a range of 6 gives 8
            // units.
            Ray ray = new Ray(item.GetSearchPoints().First().position, targetDestroyableInfo.GetTargetPoint() - item.GetSearchPoints().First().position);

            Nullable<RaycastHit> hit = CheckHit(targetDestroyableInfo, ray, targetDestroyableInfo.GetResearcher().GetAreaRange().GetRange().Max + 2f);
    
            Vector3 endProj = ray.GetPoint(targetDestroyableInfo.GetResearcher().GetAreaRange().GetRange().Max + 2f);

            // If CheckHit finds something along the ray, the projectile stops there; otherwise it
            // flies to the ray's far point.
            if (hit.HasValue)
            {
                endProj = hit.Value.point;
            }
            
            AppendStep(new StepINodeAnimateStateFactory(targetDestroyableInfo.GetTarget(), NodeConfig.TRIGGER.Dodge, true), layer);
    
            actionAttack.Attack(targetDestroyableInfo, endProj, hitInfo);
            // Short pause so the dodge animation is under way before the step that waits for the
            // hit event.
            AppendStep(new StepWait(0.1f), layer);
            
            // Attendre l'impact de l'atk
            AppendStep(new StepWaitForNodeEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
      
            AppendStep(new StepINodeAnimateStateFactory(targetDestroyableInfo.GetTarget(), NodeConfig.TRIGGER.Dodge_End, false), layer);

            yield break;
        }
    }
}
