/*
 * Plays a hit against a scarab swarm node and then resolves its damage and deaths. Hurt queues the
 * hurt-start actions, awaits the optional callback, then walks the scarab models from the last
 * index down. It marks as dying each scarab the remaining health can no longer cover, and queues
 * either a ragdoll sequence or an animation step for it. Afterwards it runs the damage task, the
 * scarab-kill task and the inherited Kill, in that order.
 */
using System;
using System.Collections;
using ZenveVik.Engine3D;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeSkillableHitNodeScarabs : TaskINodeSkillableHit
    {
        /// <summary>
        /// Cached in the constructor from the hit target; it is null if the target is not a
        /// NodeScarabs, and the factory only picks this class for such targets.
        /// </summary>
        private NodeScarabs scarabs;

        public TaskINodeSkillableHitNodeScarabs(INode node, INodePlayer killer, IHitInfo hitInfo, ISkill skill, NodeConfig.EVENT eventNameHitStart, Func<INodeDestroyable, TimelineConfig.LAYER, IEnumerator> hitCallback, NodeConfig.EVENT eventNameHitEnd) : base(node, killer, hitInfo, skill, eventNameHitStart, hitCallback, eventNameHitEnd)
        {
            scarabs = hitInfo.GetInfo().GetTarget() as NodeScarabs;
        }

        protected override IEnumerator Hurt()
        {
            // Once any dying scarab sets this flag it stays true. Lower-index scarabs handled
            // later then get no animation step, and the hurt-end action is not queued.
            bool isInRagdoll = false;
            AddAction(new ActionINodeDestroyableHurtInit(scarabs, hitInfo));
            AddAction(new ActionINodeDestroyableHurtBegin(scarabs, hitInfo, eventNameHitStart));
            if (hitCallback != null)
            {
                yield return hitCallback(scarabs, GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER));
            }

            for (int i = scarabs.GetScarabsCount() - 1; i >= 0; i--)
            {
                // Ranged hurt is used only when a skill is present and its behaviour type is
                // ATTACK_RANGE; a null skill counts as melee.
                NodeConfig.TRIGGER trigger2 = ((skill == null || !skill.Get<SkillBehaviourType>().Is(SkillBehaviourType.TYPE.ATTACK_RANGE)) ? NodeConfig.TRIGGER.Hurt_Melee : NodeConfig.TRIGGER.Hurt_Range);
                // A scarab dies when the health left cannot reach its slot. With scarabHealth 10
                // and health 25, index 3 (30) and higher die, while index 2 (20) survives.
                if (i * scarabs.data.scarabHealth >= scarabs.data.life.Get(EntityLife.TYPE.HEALTH))
                {
                    trigger2 = ((trigger2 != NodeConfig.TRIGGER.Hurt_Melee) ? NodeConfig.TRIGGER.Hurt_Range_Death : NodeConfig.TRIGGER.Hurt_Melee_Death);
                    NodeRenderer3DModel nodeRenderer3DModel = scarabs.GetScarabModel(i).GetComponentInChildren<NodeRenderer3DModel>();
                    INodeDestroyable target = hitInfo.GetInfo().GetTarget();
                    if (nodeRenderer3DModel != null && target != null && nodeRenderer3DModel.HasRagdoll())
                    {
                        AppendStep(new StepNodeRenderer3DModelRagdollActivate(nodeRenderer3DModel));
                        TargetDestroyableInfo info = hitInfo.GetInfo();
                        Vector3 vector;
                        // The ragdoll ray starts one unit above the attacker's center. With no
                        // source, it starts three units in front of the target and one unit up.
                        if (info.Source != null)
                        {
                            vector = info.Source.GetCenterPosition() + Vector3.up;
                        }
                        else
                        {
                            vector = target.GetCenterPosition() + target.Get().transform.forward * 3f + Vector3.up;
                        }

                        Ray ray = new Ray(vector, info.GetTargetPoint());
                        RagdollConfig ragdollConfig = ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.DungeonLibrary>().ragdollConfig;
                        // The library config chooses between an explosion-style push and a
                        // directional push, both using the same strength.
                        if (ragdollConfig.useExplosion)
                        {
                            AppendStep(new StepNodeRenderer3DModelRagdollRayExplosion(nodeRenderer3DModel, ray, ragdollConfig.pushStrength));
                        }
                        else
                        {
                            AppendStep(new StepNodeRenderer3DModelRagdollRayPush(nodeRenderer3DModel, ray, ragdollConfig.pushStrength));
                        }

                        if (trigger2 == NodeConfig.TRIGGER.Hurt_Melee)
                        {
                            AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/SCARABS/M_Anim_Scarabs_Hurt_Melee_Death", nodeRenderer3DModel.gameObject));
                        }
                        else
                        {
                            AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/SCARABS/M_Anim_Scarabs_DeathShot", nodeRenderer3DModel.gameObject));
                        }

                        AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/SCARABS/M_Anim_Scarabs_IMPACTauSOL", nodeRenderer3DModel.gameObject));
                        isInRagdoll = true;
                    }
                }

                if (!isInRagdoll)
                {
                    AppendStep(new StepNodeScarabsAnimateState(scarabs, trigger2, scarabModel: scarabs.GetScarabModel(i)));
                }
            }

            if (!isInRagdoll)
            {
                AddAction(new ActionINodeDestroyableHurtEnd(hitInfo.GetInfo().GetTarget(), item, eventNameHitEnd, NodeConfig.TRIGGER.Hurt_End));
            }

            // Damage is applied only after all hurt visuals are queued, and the scarab-specific
            // kill runs before the generic Kill.
            yield return Execute(new TaskINodeDestroyableDamage(hitInfo.GetInfo().GetTarget(), hitInfo, skill));
            yield return Execute(new TaskNodeScarabsKill(hitInfo.GetInfo().GetTarget() as NodeScarabs, hitInfo));
            yield return Kill();
        }
    }
}
