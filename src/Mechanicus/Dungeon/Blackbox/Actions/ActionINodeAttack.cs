/*
 * Builds the step sequence for a node attacking one or more targets: camera framing, turning to
 * face, per-target attack steps, and reusable projectile helpers. DefaultAttack drives the order:
 * CenterCamera, a look-at step, BeginAttack, one Attack call per target, EndAttack, then
 * EndCenterCamera. Subclasses supply BeginAttack, Attack and EndAttack and usually build them from
 * the SingleShot helpers, which chain an animation trigger, a wait for a node event, a projectile
 * and a closing animation. Instances made with the parameterless constructor get their node and
 * targets later through the explicit IActionINodeAttack setters. ActionINodeAttackDefault is the
 * simplest case: one melee animation per target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.Inputs; using ZenveVik.Utils;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Lets a factory configure an attack action it did not construct, which is how
    /// ActionINodeAttackFactory sets up actions taken from a skill.
    /// </summary>
    public interface IActionINodeAttack
    {
        void SetNode(INode node);
        void SetTargets(List<TargetDestroyableInfo> targetInfos);
    }

    public abstract class ActionINodeAttack : Blackbox.GameEffects.ActionItem<INode>, IActionINodeAttack
    {
        /// <summary>
        /// Read by CenterCamera and LookAtTargets; DefaultAttack's own targetInfos parameter
        /// shadows this field inside that method.
        /// </summary>
        protected List<TargetDestroyableInfo> targetInfos;
        /// <summary>
        /// Null until SetCustomDesination is called.
        /// </summary>
        protected Vector3? customDestination;
        /// <summary>
        /// When true, DefaultAttack turns toward the first target's point instead of the average of
        /// all target points.
        /// </summary>
        protected bool lookAtFirstTarget = false;
        public abstract void BeginAttack();

        public abstract void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination,
            IHitInfo hitInfo);

        public abstract void EndAttack();
        /// <summary>
        /// Passes a null item; SetNode must run before any step-building method, because they all
        /// read item.
        /// </summary>
        protected ActionINodeAttack() : base(null)
        {
        }
        
        protected ActionINodeAttack(INode node, [NotNull] List<TargetDestroyableInfo> targetInfos) : base(node)
        {
            this.targetInfos = targetInfos;
        }


        /// <summary>
        /// A null layer is also passed through to AddParam unchanged.
        /// </summary>
        public void SetStepLayer(TimelineConfig.LAYER? layer = null)
        {
            AddParam(BlackboxConfig.PARAMS.STEP_LAYER, layer);
        }
        
        public void SetStepSubLayer(TimelineConfig.SUB_LAYER? subLayer = null)
        {
            AddParam(BlackboxConfig.PARAMS.STEP_SUB_LAYER, subLayer);
        }
        
        public void SetCustomDesination(Vector3 destination)
        {
            this.customDestination = destination;
        }

        /// <summary>
        /// An explicit destination wins; otherwise the projectile aims at the target's own target
        /// point.
        /// </summary>
        protected Vector3 GetDestination(TargetDestroyableInfo targetInfo, Vector3? destination)
        {
            if (destination != null)
            {
                return (Vector3) destination;
            }

            return targetInfo.GetTargetPoint();
        }

        protected virtual NodeConfig.EVENT GetEndEvent()
        {
            return NodeConfig.EVENT.Attack_Hit;
        }


        public override void ManageGameEffects()
        {
            
        }

        public override void ManageSteps()
        {

        }

        /// <summary>
        /// Inside this method, targetInfos is the parameter, but CenterCamera and LookAtTargets
        /// read the field, so both lists should normally be the same.
        /// </summary>
        public void DefaultAttack([NotNull] List<TargetDestroyableInfo> targetInfos,[CanBeNull] List<Vector3?> destinations,IHitInfo hitInfo)
        {

            CenterCamera();
            
            if (!lookAtFirstTarget)
                LookAtTargets();
            else
                AppendStep(new StepINodeLookAt(item, targetInfos[0].GetTargetPoint(), 500f, Ease.InSine));

            BeginAttack();

            // A destinations list shorter than the targets leaves the rest null. For example, with
            // 3 targets and 1 destination, target 0 uses destinations[0] and targets 1 and 2 fall
            // back to their target points.
            for (int i = 0; i < targetInfos.Count; i++)
            {
                Vector3? destination = null;
                
                if (destinations != null)
                {
                    if (destinations.Count > i)
                        destination = destinations[i];
                }
                
                Attack(targetInfos[i], destination, hitInfo);
            }
            
            EndAttack();
                
            EndCenterCamera();

        }

        /// <summary>
        /// Frames the camera between the attacker and the whole group. The list holds the
        /// attacker's centre followed by every target point, and FindCentroid reduces it to one
        /// point.
        /// </summary>
        public void CenterCamera()
        {
            var list = new List<Vector3>();
            
            list.Add(item.GetCenterPosition());
            foreach (var targetInfo in targetInfos)
            {
                list.Add(targetInfo.GetTargetPoint());
            }
            
            var pos = list.FindCentroid();

            // The lerp places the camera 60% of the way from the attacker to that point. With the
            // attacker at (0,0,0) and the point at (10,0,0), the camera centres on (6,0,0), so the
            // attacker stays in frame. The 0.8 wait time is passed with the step.
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera,
                    Vector3.Lerp(item.GetCenterPosition(), pos, 0.6f)).SetWaitTime(0.8f));
        }
        
        public void EndCenterCamera()
        {
        }

        /// <summary>
        /// Averages each axis separately. Targets at (0,0,0) and (4,0,2) give a look-at point of
        /// (2,0,1). With an empty target list, Enumerable.Average throws InvalidOperationException.
        /// </summary>
        public virtual void LookAtTargets()
        {
            List<Vector3> lookats = new List<Vector3>();
            
            foreach (var targetInfo in targetInfos)
            {
                lookats.Add(targetInfo.GetTargetPoint());
            }
            
            var pos = new Vector3(lookats.Average(x => x.x),
                lookats.Average(x => x.y),
                lookats.Average(x => x.z));
            
            AppendStep(new StepINodeLookAt(item, pos, 500, Ease.InSine));
        }
        
        public virtual void Attack(Vector3 destination)
        {
            
        }


        /// <summary>
        /// Queues a full projectile shot: the start animation, a wait for eventVFX, the projectile
        /// from vfxStartPoint to the destination, an optional wait, then the end animation.
        /// </summary>
        protected void SingleShot<T>(TargetDestroyableInfo target, Vector3? destination, NodeConfig.TRIGGER animTriggerStart,
            NodeConfig.EVENT eventVFX, T prefabProjectile, NodeConfig.EVENT? eventDestinationReach, NodeConfig.EVENT? eventComplete,
            string vfxStartPoint, NodeConfig.TRIGGER animTriggerEnd, float wait = 0f,
            System.Action beforeVfx = null)
            where T : VFXProjectileContainer
        {
            AppendStep(new StepINodeAnimateStateFactory(item, animTriggerStart, true));
            AppendStep(new StepWaitForNodeEvent(item.Get(), eventVFX));            
            
            // Nullable events become strings for the projectile step; a null event stays null.
            var destinationString = eventDestinationReach?.ToString();
            var eventString = eventComplete?.ToString();

            // The callback runs immediately while steps are being built, not during playback. Any
            // steps it appends therefore land between the event wait and the projectile.
            beforeVfx?.Invoke();
            
            AppendStep(new StepVFXProjectileContainerPlay<T>(prefabProjectile, target.GetTarget(), target.GetTarget(),
                    destinationString, eventString)
                .SetPosition(item.GetPoint(vfxStartPoint), GetDestination(target, destination)));

            if (wait > 0)
            {
                AppendStep(new StepWait(wait));
            }
            
            AppendStep(new StepINodeAnimateStateFactory(item, animTriggerEnd,true));
        }

        /// <summary>
        /// Queues only the projectile, with no animation and no event wait, so it plays as soon as
        /// the timeline reaches it.
        /// </summary>
        protected void SingleShotInstant<T>(TargetDestroyableInfo target, Vector3? destination, T prefabProjectile, 
            NodeConfig.EVENT? eventDestinationReach, NodeConfig.EVENT? eventComplete,
            string vfxStartPoint)
            where T : VFXProjectileContainer
        {            
            
            var destinationString = eventDestinationReach?.ToString();
            var eventString = eventComplete?.ToString();
            
            AppendStep(new StepVFXProjectileContainerPlay<T>(prefabProjectile, target.GetTarget(), target.GetTarget(),
                    destinationString, eventString)
                .SetPosition(item.GetPoint(vfxStartPoint), GetDestination(target, destination)));

        }

        /// <summary>
        /// Like SingleShot, but pauses the node's animator for pauseTime. When playFXBefore is
        /// false, the pause is queued before the projectile step; when true, it is queued after it.
        /// </summary>
        protected void SingleShotWithPause<T>(float pauseTime, bool playFXBefore, TargetDestroyableInfo target, Vector3? destination, NodeConfig.TRIGGER animTriggerStart,
           NodeConfig.EVENT eventVFX, T prefabProjectile, NodeConfig.EVENT? eventDestinationReach, NodeConfig.EVENT? eventComplete,
           string vfxStartPoint, NodeConfig.TRIGGER animTriggerEnd, float wait = 0f,
           System.Action beforeVfx = null)
           where T : VFXProjectileContainer
        {
            AppendStep(new StepINodeAnimateStateFactory(item, animTriggerStart, true));
            AppendStep(new StepWaitForNodeEvent(item.Get(), eventVFX));
            
            if (!playFXBefore)
            {
                AppendStep(new StepINodeAnimatorPauseForSeconds(item.Get(), pauseTime));
            }

            var destinationString = eventDestinationReach?.ToString();
            var eventString = eventComplete?.ToString();

            beforeVfx?.Invoke();

            AppendStep(new StepVFXProjectileContainerPlay<T>(prefabProjectile, target.GetTarget(), target.GetTarget(),
                    destinationString, eventString)
                .SetPosition(item.GetPoint(vfxStartPoint), GetDestination(target, destination)));

            if (playFXBefore)
            {
                AppendStep(new StepINodeAnimatorPauseForSeconds(item.Get(), pauseTime));
            }
            
            if (wait > 0)
            {
                AppendStep(new StepWait(wait));
            }
            
            AppendStep(new StepINodeAnimateStateFactory(item, animTriggerEnd, true));
        }


        
        /// <summary>
        /// Replaces the item given to the constructor; used by the factory on actions created
        /// elsewhere.
        /// </summary>
        void IActionINodeAttack.SetNode(INode node)
        {
            this.item = node;
        }

        void IActionINodeAttack.SetTargets(List<TargetDestroyableInfo> targetInfos)
        {
            this.targetInfos = targetInfos;
        }
    }


    /// <summary>
    /// Fallback attack with no begin or end steps.
    /// </summary>
    public class ActionINodeAttackDefault : ActionINodeAttack
    {
        
        public ActionINodeAttackDefault()
        { }
        public ActionINodeAttackDefault(INode node, List<TargetDestroyableInfo> targetInfos) : base(node, targetInfos)
        {
        }

        public override void BeginAttack()
        {
        }

        /// <summary>
        /// Queues one melee trigger per target, so three targets give three melee animations in
        /// sequence; destination and hitInfo are not used here.
        /// </summary>
        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));
        }

        public override void EndAttack()
        {
        }
    }
}
