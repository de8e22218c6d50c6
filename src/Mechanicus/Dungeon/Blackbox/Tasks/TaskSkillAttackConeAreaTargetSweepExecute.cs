/*
 * Plays a cone attack in which the attacker's pivot sweeps across the cone. First it turns to one
 * edge of the cone and then rotates to the other edge on a timeline. A projectile VFX follows the
 * pivot's forward direction out to the cone's maximum range. Each target gets a
 * ConeAreaTargetSweepData entry that is updated on every VFX tick, manually triggered once all
 * targets are resolved, and ended after the step layer empties. Per-target outcomes (disintegrate
 * when dead, dodge on a miss, buffs and hit task on a hit) run on separate character layers.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackConeAreaTargetSweepExecute : TaskINodeSkillableSkillTargetDestroyableExecute
    {
        /// <summary>
        /// Direction the sweep is centred on. Null means Attack falls back to the centre of the
        /// default target.
        /// </summary>
        private Vector3? targetPoint;
        private AreaRangeCone areaCone;
        /// <summary>
        /// Filled by Attack with one entry per target info, in index order. The VFX update callback
        /// and the end-of-attack steps walk this list.
        /// </summary>
        private List<ConeAreaTargetSweepData> sweepData = new List<ConeAreaTargetSweepData>();

        protected abstract float GetSpeed();
   
        protected abstract VFXProjectileContainer GetVfx();

        protected abstract Vector3 GetVfxPoint();

        protected TaskSkillAttackConeAreaTargetSweepExecute()
        {
        }

        protected TaskSkillAttackConeAreaTargetSweepExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
   
        /// <summary>
        /// Set by the prepare task before execution. Passing null keeps the default-target
        /// fallback.
        /// </summary>
        public void SetTargetPoint(Vector3? targetPoint)
        {
            this.targetPoint = targetPoint;
        }

        protected override IEnumerator StartAttack()
        {
            // The cast yields null if the skill's area range is not a cone, and every later use of
            // the angle and range depends on this field.
            areaCone = skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange() as AreaRangeCone;
            yield return Attack();
        }

        private IEnumerator Attack()
        {
            if (!targetPoint.HasValue)
            {
                targetPoint = GetDefaultTargetInfo().GetTarget().GetCenterPosition();
            }
            
            for (int i = 0; i < GetTargetInfos().Count; i++)
            {
                TargetDestroyableInfo targetInfo = GetTargetInfos()[i];
                // Each entry gets the sweep transform, its target index and a callback that
                // appends its steps to this task's timeline.
                ConeAreaTargetSweepData data = new ConeAreaTargetSweepData(GetVfxBaseTransform(), i, targetInfo, 11f, ((step, layer,subLayer) =>
                {
                    AppendStep(step, layer, subLayer);
                }));
                
                sweepData.Add(data);
            }

            // The pivot is turned with LookAt only so that the resulting Euler angles can be read;
            // its rotation is restored afterwards so nothing visibly snaps before the timeline
            // steps play.
            Quaternion tempRotation = item.GetPivot().transform.rotation;
            
            Vector3 startLookAtPosition = targetPoint.Value - item.GetCenterPosition();
            // The vector from attacker centre to target is turned by half the cone angle around Y
            // and then made a world point again. For a 90° cone the start edge is 45° to one side
            // of the target and the end edge 45° to the other.
            startLookAtPosition = Quaternion.Euler(0f, -areaCone.GetAngle() / 2f, 0f) * startLookAtPosition;
            startLookAtPosition += item.GetCenterPosition();
            
            item.GetPivot().transform.LookAt(startLookAtPosition);
 
            Vector3 startRotation = item.GetPivot().transform.eulerAngles;

            Vector3 endLookAtPosition = targetPoint.Value - item.GetCenterPosition();
            endLookAtPosition = Quaternion.Euler(0f, areaCone.GetAngle() / 2f, 0f) * endLookAtPosition;
            endLookAtPosition += item.GetCenterPosition();
            
            item.GetPivot().transform.LookAt(endLookAtPosition);
            
            Vector3 endRotation = item.GetPivot().transform.eulerAngles;

            item.GetPivot().transform.rotation = tempRotation;

            // A full circle would make the LookAt start and end rotations identical. Instead, the
            // sweep starts from the current rotation and ends a full 360° further in Y.
            if (areaCone.GetAngle() >= 360f)
            {
                startRotation = item.GetPivot().transform.eulerAngles;
                endRotation = startRotation;
                endRotation.y += 360f;
            }
 
            // Aller au point de debut de l'atk
            Rotate(startRotation, 360f, Ease.InSine);
            
            ActionINodeAttack actionAttack = AddAction<ActionINodeAttack>(new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());
            
            actionAttack.CenterCamera();
            actionAttack.BeginAttack();
            
            float speed = GetSpeed();
            
            float duration = 0.5f;
    
            // The VFX lasts the 0.5 s lead-in plus the sweep time. For example, a 90° cone at
            // 180°/s gives 0.5 + 0.5 = 1 s.
            duration += areaCone.GetAngle() / speed;
            
            RotateMode rotationMode = RotateMode.Fast;
    
            // Above 180° the shortest-path rotation would take the wrong way or, at 360°, not move
            // at all, so the tween is allowed to go beyond 360°.
            if (areaCone.GetAngle() > 180f)
            {
                rotationMode = RotateMode.FastBeyond360;
            }     
            
            // Attente que l'anim d'atk soit lu
            AppendStep(new StepWaitLastStepLayer(GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER), TimelineConfig.SUB_LAYER.DEFAULT), TimelineConfig.LAYER.INTERACTIVE_1);
            
            AppendStep(new StepWait(0.5f), TimelineConfig.LAYER.INTERACTIVE_1);
            
            // The sweep runs on the interactive layer at GetSpeed degrees per second, queued after
            // the waits above.
            Rotate(endRotation, speed, Ease.OutSine, rotationMode, TimelineConfig.LAYER.INTERACTIVE_1);
            
            // wait anim atk
            yield return new WaitUntilTimelineLayerEmpty(GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER));
            
            // VFX
            AppendStep(new StepVFXProjectileContainerPlay<VFXProjectileContainer>(GetVfx(), item, item, null)
                .SetUpdateCallback(OnVfxUpdated)
                .SetStopAtEnd()
                .SetCustomDuration(duration));
            
            // Each target's steps go on its own character layer, chosen by its index.
            for (int i = 0; i < GetTargetInfos().Count; i++)
            {
                TargetDestroyableInfo targetDestroyableInfo = GetTargetInfos()[i];
  
                TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(i);
    
                actionAttack.SetStepLayer(layer);
          
                INodeDestroyable nodeTargeted = targetDestroyableInfo.GetTarget();
                if (nodeTargeted == null)
                {
                    yield break;
                }
          
                if (!SearchINodeDestroyableConstraints.Targetable(nodeTargeted))
                {
                    continue;
                }
                
                if (SearchAllConstraints.Dead(nodeTargeted))
                {
                    yield return Disintegrate(targetDestroyableInfo, layer);
                    continue;
                }
             
                // Targets turn to face the attacker instantly, without an animated turn.
                AppendStep(new StepINodeLookAt(nodeTargeted, item.GetCenterPosition(), 360f, Ease.InSine).SetIsTarget().SetInstant(), layer);
              
                IHitInfo hitInfoBasicAttack = new HitInfoBasicAttack(targetDestroyableInfo, attackType);
               
                if (!hitInfoBasicAttack.HasHit())
                {
                    yield return Dodge(targetDestroyableInfo, layer);
                    AddAction<ActionHitInfo>(new ActionHitInfo(hitInfoBasicAttack, targetDestroyableInfo, layer));
                    continue;
                }
                
                yield return ApplyBuffs(targetDestroyableInfo.GetTarget(), layer);
                // Impact is passed as the hit task's impact callback; it forwards to the
                // overridable Impact with the target's centre as the destination.
                yield return Execute(new TaskINodeSkillableHitFactory(item, item, hitInfoBasicAttack, skill, NodeConfig.EVENT.Attack_Hit, Impact, NodeConfig.EVENT.Attack_Hit_End).SetStepLayer(layer));
            }

            actionAttack.EndAttack();
            actionAttack.EndCenterCamera();
            
            // The zero-delay call step fires ManualTrigger on every sweep entry once the queued
            // steps reach it.
            AppendStep(new StepCallMethod(() =>
            {
                foreach (ConeAreaTargetSweepData data in sweepData)
                {
                    data.ManualTrigger();
                }
            }, 0f), null);
            
            yield return new WaitUntilTimelineLayerEmpty(GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER));
            
            // Sweep entries are ended only after the step layer has emptied, so they outlive the
            // whole sweep.
            foreach (ConeAreaTargetSweepData data in sweepData)
            {
                data.End();
            }
            
            yield return WaitUntilTimelineEmpty.Default;
            AppendStep(new StepWait(1f));
        }

        /// <summary>
        /// Only appends a rotation step; the pivot turns when the timeline plays it, at
        /// degreesPerSeconds.
        /// </summary>
        protected virtual void Rotate(Vector3 eulerAngles, float degreesPerSeconds = 1f, Ease easing = Ease.InSine, RotateMode rotateMode = RotateMode.Fast, TimelineConfig.LAYER layer = TimelineConfig.LAYER.DEFAULT)
        {
            AppendStep(new StepINodeRotate(item, eulerAngles, degreesPerSeconds, easing, rotateMode), layer);
        }

        /// <summary>
        /// Runs on each VFX update. The end point is the sweep transform's position plus its
        /// forward direction times the cone's maximum range: at the origin facing +Z with range 5
        /// this gives (0, 0, 5). Optionally, the end point's height is taken from the VFX point so
        /// the beam stays level.
        /// </summary>
        private void OnVfxUpdated(VFXProjectileContainer vfx)
        {
            Vector3 endPosition = GetVfxBaseTransform().position + GetVfxBaseTransform().forward * areaCone.GetRange().Max;
            
            if (ChangeVfxYPosition())
            {
                endPosition.y = GetVfxPoint().y; 
            }
            
            vfx.SetPosition(GetVfxPoint(), endPosition);
            vfx.SetDestination(endPosition);
            
            foreach (ConeAreaTargetSweepData data in sweepData)
            {
                data.Update();
            }
        }

        /// <summary>
        /// Origin and facing of the sweep, shared by the sweep entries and the VFX end point.
        /// </summary>
        protected virtual Transform GetVfxBaseTransform()
        {
            return item.GetPivot();
        }

        protected virtual bool ChangeVfxYPosition()
        {
            return true;
        }
        
        private IEnumerator Impact(INodeDestroyable target, TimelineConfig.LAYER layer)
        {
            yield return Impact(target, target.GetCenterPosition(), layer);
        }
        
        /// <summary>
        /// Default does nothing; subclasses add impact effects at the given destination.
        /// </summary>
        protected virtual IEnumerator Impact(INodeDestroyable target, Vector3 destination, TimelineConfig.LAYER layer)
        {
            yield break;
        }
        
        /// <summary>
        /// Waits for the attack-hit event on the dead target before the impact and the disintegrate
        /// task, then holds 1 s on that layer.
        /// </summary>
        private IEnumerator Disintegrate(TargetDestroyableInfo targetDestroyableInfo, TimelineConfig.LAYER layer)
        {
            AppendStep(new StepWaitForNodeEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
            
            yield return Impact(targetDestroyableInfo.GetTarget(), targetDestroyableInfo.GetTarget().GetCenterPosition(), layer);
            yield return Execute(new TaskINodeDestroyableDisintegrate(targetDestroyableInfo.GetTarget(),item).SetStepLayer(layer));
    
            AppendStep(new StepWait(1f), layer);
        }

        /// <summary>
        /// Only queues steps: the dodge animation starts at the hit event and ends at the hit-end
        /// event.
        /// </summary>
        private IEnumerator Dodge(TargetDestroyableInfo targetDestroyableInfo, TimelineConfig.LAYER layer)
        {
            // Attendre l'impact de l'atk
            AppendStep(new StepWaitForNodeEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
                    
            AppendStep(new StepINodeAnimateStateFactory(targetDestroyableInfo.GetTarget(), NodeConfig.TRIGGER.Dodge, true), layer);
            
            AppendStep(new StepWaitForNodeEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End), layer);
                    
            AppendStep(new StepINodeAnimateStateFactory(targetDestroyableInfo.GetTarget(), NodeConfig.TRIGGER.Dodge_End, false), layer);

            yield break;
        }
    }
}
