/*
 * Resolves one hit of a skill on its target along one of two paths. If the skill has a positive
 * push-back attribute and the target can be pushed back, a push-back task handles the hit.
 * Otherwise Hurt queues the hurt actions, the optional hit callback, a hurt or death animation or
 * a ragdoll, and then the damage task. Both paths end in Kill, which refreshes the battle state
 * for the hit before running the kill task for killer. The abstract base holds all the logic, and
 * the Default subclass only forwards its constructor arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskINodeSkillableHit : TaskItem<INode>
    {
        protected INodePlayer killer;
        protected IHitInfo hitInfo;
        protected readonly Data.Skills.ISkill skill;
        protected NodeConfig.EVENT eventNameHitStart;
        /// <summary>
        /// Optional. When set, Hurt runs it with the target and the task's STEP_LAYER param before
        /// the animation is chosen. The push-back path hands it to the push-back task instead.
        /// </summary>
        protected System.Func<INodeDestroyable, TimelineConfig.LAYER, IEnumerator> hitCallback;
        protected NodeConfig.EVENT eventNameHitEnd;
        private bool disableDialog;
        

        protected TaskINodeSkillableHit(INode node, INodePlayer killer, IHitInfo hitInfo,
            Data.Skills.ISkill skill, NodeConfig.EVENT eventNameHitStart, Func<INodeDestroyable, TimelineConfig.LAYER, IEnumerator> hitCallback, NodeConfig.EVENT eventNameHitEnd) : base(node)
        {
            this.killer = killer;
            this.hitInfo = hitInfo;
            this.skill = skill;
            this.eventNameHitStart = eventNameHitStart;
            this.hitCallback = hitCallback;
            this.eventNameHitEnd = eventNameHitEnd;
        }

        public TaskINodeSkillableHit SetDisableDialog(bool value)
        {
            disableDialog = value;
            return this;
        }

        public override IEnumerator Execute()
        {
            // A null skill skips push-back entirely and falls through to Hurt.
            if (skill != null && skill.GetAttributes().GetValue<AttributePushBack>() > 0 && hitInfo.GetInfo().GetTarget().CanBePushedBack())
            {
                yield return Pushback();
                yield break;
            }
            yield return Hurt();
        }

        private IEnumerator Pushback()
        {
            // This path does not run the damage task itself. The push-back task gets the target,
            // this node, the hit info, the push-back value, the start event and the callback, and
            // its steps go to SUB_LAYER_1.
            yield return Execute(new TaskINodePushBackFactory(hitInfo.GetInfo().GetTarget(), item, hitInfo,
                skill.GetAttributes().GetValue<AttributePushBack>(),
                eventNameHitStart, hitCallback, skill).SetStepSubLayer(TimelineConfig.SUB_LAYER.SUB_LAYER_1));
            yield return Kill();
        }

        /// <summary>
        /// NONE keeps the normal hurt animation. SIMPLE queues the hurt actions and then activates
        /// every model's ragdoll. COMPLEX replaces the hurt actions with ragdoll activation plus a
        /// ray push or explosion.
        /// </summary>
        private enum RAGDOLL_STATE
        {
            NONE,
            SIMPLE,
            COMPLEX,
        }
        
        protected virtual IEnumerator Hurt()
        {
            AddAction(new ActionINodeDestroyableHurtInit(hitInfo.GetInfo().GetTarget(), hitInfo));
            AddAction(new ActionINodeDestroyableHurtBegin(hitInfo.GetInfo().GetTarget(), hitInfo,  eventNameHitStart));
            if (hitCallback != null)
            {
                yield return hitCallback(hitInfo.GetInfo().GetTarget(), GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER));
            }

            NodeConfig.TRIGGER animationState;
            // Skills with ranged-attack behaviour use Hurt_Range; a null skill or any other
            // behaviour uses Hurt_Melee.
            if (skill != null && skill.Get<Data.Skills.SkillBehaviourType>().Is(Data.Skills.SkillBehaviourType.TYPE.ATTACK_RANGE))
            {
                animationState = NodeConfig.TRIGGER.Hurt_Range;
            }
            else
            {
                animationState = NodeConfig.TRIGGER.Hurt_Melee;
            }

            RAGDOLL_STATE ragdoll = RAGDOLL_STATE.NONE;
            // A target counted as dead at this point switches to the death variant of the chosen
            // hurt animation.
            if (SearchINodeDestroyableConstraints.Dead(hitInfo.GetInfo().GetTarget()))
            {
                if (animationState ==  NodeConfig.TRIGGER.Hurt_Melee )
                {
                    animationState = NodeConfig.TRIGGER.Hurt_Melee_Death;
                }
                else
                {
                    animationState = NodeConfig.TRIGGER.Hurt_Range_Death;
                }
                
                // A ragdoll is considered only when the target cannot be revived or the hit is
                // critical. A revivable target killed by a normal hit keeps only its death
                // animation.
                if (!hitInfo.GetInfo().GetTarget().IsReviveable() || hitInfo.GetHitType() == Mechanicus.Data.Constants.DamageConstant.HIT_TYPE.HIT_CRITICAL)
                {
                    INodeDestroyable node = hitInfo.GetInfo().GetTarget();
                    // A complex ragdoll needs a ragdoll on the renderer and simpleRagdoll false.
                    if (node.GetNodeRenderer().HasRagdoll() && !node.GetNodeRenderer().simpleRagdoll)
                    {
                        var models = node.GetNodeRenderer().Gets<NodeRenderer3DModel>();
                        models.ForEach(m =>
                        {
                            AppendStep(new StepNodeRenderer3DModelRagdollActivate(m));
                        });
                        
                        var hitTargetInfo = hitInfo.GetInfo();
                        Vector3 rayOrigin;
                        // The ray starts one unit above the source's center. Without a source it
                        // starts three units in front of the target along its forward axis, one
                        // unit up.
                        if (hitTargetInfo.Source != null)
                        {
                            rayOrigin = hitTargetInfo.Source.GetCenterPosition() + Vector3.up * 1.0f;
                        }
                        else
                        {
                            rayOrigin = node.GetCenterPosition() + node.Get().transform.forward * 3.0f + Vector3.up * 1.0f;
                        }
                        
                        Ray hitRay = new Ray(rayOrigin, hitTargetInfo.GetTargetPoint());
                        
                        RagdollConfig config = ZenveVik.AssetLibrary.AssetLibrary.Get<DungeonLibrary>().ragdollConfig;
                        // The dungeon library's ragdoll config decides whether every model gets an
                        // explosion step or a push step, both using the same pushStrength.
                        if (config.useExplosion)
                        {
                            models.ForEach(m =>
                            {
                                AppendStep(new StepNodeRenderer3DModelRagdollRayExplosion(m, hitRay, config.pushStrength));
                            });
                        }
                        else
                        {
                            models.ForEach(m =>
                            {
                                AppendStep(new StepNodeRenderer3DModelRagdollRayPush(m, hitRay, config.pushStrength));
                            });
                        }
                        ragdoll = RAGDOLL_STATE.COMPLEX;
                    }

                    // simpleRagdoll is checked on its own, so it yields SIMPLE even when
                    // HasRagdoll is false.
                    if (node.GetNodeRenderer().simpleRagdoll)
                    {
                        ragdoll = RAGDOLL_STATE.SIMPLE;
                    }
                }
            }
            // In the COMPLEX case no hurt or hurt-end actions are queued, because the ragdoll
            // steps take their place.
            if (ragdoll != RAGDOLL_STATE.COMPLEX)
            {
                AddAction(new ActionINodeDestroyableHurt(hitInfo.GetInfo().GetTarget(), animationState, hitInfo));
                AddAction(new ActionINodeDestroyableHurtEnd(hitInfo.GetInfo().GetTarget(), item, eventNameHitEnd, NodeConfig.TRIGGER.Hurt_End));
                
                // SIMPLE activates each model's ragdoll after the hurt and hurt-end actions are
                // queued.
                if (ragdoll == RAGDOLL_STATE.SIMPLE)
                {
                    var nodes = hitInfo.GetInfo().GetTarget().GetNodeRenderer().Gets<NodeRenderer3DModel>();
                    nodes.ForEach(m =>
                    {
                        AppendStep(new StepNodeRenderer3DModelRagdollActivate(m));
                    });
                }
            }

            // The damage task runs after all visual steps are queued. Only disableDialog is
            // forwarded, and its dialog-damage flag stays at its default.
            yield return Execute(new TaskINodeDestroyableDamage(hitInfo.GetInfo().GetTarget(), hitInfo, skill).SetDisableDialog(disableDialog));
            yield return Kill();
        }

        /// <summary>
        /// Shared by both paths: the global refresh with source, target and hit runs before the
        /// kill task for killer.
        /// </summary>
        protected IEnumerator Kill()
        {
            yield return Execute(new TaskBattleGlobalRefresh().SetHit(hitInfo.GetInfo().Source,
                hitInfo.GetInfo().GetTarget(), hitInfo));
            yield return Execute(new TaskINodeSkillableKill(killer, hitInfo));
        }
    }

    public class TaskINodeSkillableHitDefault : TaskINodeSkillableHit
    {
        public TaskINodeSkillableHitDefault(INode node, INodePlayer killer, IHitInfo hitInfo, Data.Skills.ISkill skill,
            NodeConfig.EVENT eventNameHitStart, Func<INodeDestroyable, TimelineConfig.LAYER, IEnumerator> hitCallback, NodeConfig.EVENT eventNameHitEnd) : base(node, killer, hitInfo, skill, eventNameHitStart, hitCallback, eventNameHitEnd)
        {
        }
    }
}
