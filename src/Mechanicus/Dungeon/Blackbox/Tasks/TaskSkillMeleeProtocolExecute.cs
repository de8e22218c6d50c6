/*
 * Plays a melee charge toward a chosen grid node and resolves its effect on the enemies found
 * beside it. Camera, walk, move and charge-attack steps are queued first, then the node is
 * teleported to the destination and its state refreshed. Each enemy is then handled on its own
 * timeline layer: disintegrated if already dead, otherwise given the skill's target buffs and a
 * zero-damage push-back. Both exits go through End, so the caller resumes only after the timeline
 * has drained.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using LAYER = Mechanicus.Dungeon.Timelines.TimelineConfig.LAYER;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillMeleeProtocolExecute : TaskINodeSkillableSkillExecute
    {
        /// <summary>
        /// The node the charge ends on and the enemies to affect there, both supplied by the caller
        /// and read only in Execute.
        /// </summary>
        private GridNode destination;
        private List<INodeControllable> enemies;

        public TaskSkillMeleeProtocolExecute() { }

        public TaskSkillMeleeProtocolExecute(INodeSkillable nodeSkillable, ISkill skill, GridNode destination, List<INodeControllable> enemies) : base(nodeSkillable, skill)
        {
            this.destination = destination;
            this.enemies = enemies;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // Unit direction from the starting node to the destination, taken before the move; it
            // later places the impact effect 1.5 units ahead of the center, e.g. from (0,0,0) to
            // (0,0,4) gives (0,0,1) and an offset of (0,0,1.5).
            var normalizedDirection = (destination.Position - item.GridNode.Position).normalized;

            var animator = item.Get().nodeRenderer.Get<NodeRenderer3DModel>().Animator;
            AppendStep(new StepCameraFollow(BattleManager.engine3D.containerCamera, item.Get().transform, 0f, 5f));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk, true));
            // The walk plays at double animator speed to match the doubled movement speed on the
            // next step; speed is reset to 1 before the charge animation.
            AppendStep(new StepAnimatorSetSpeed(animator, 2));
            AppendStep(new StepINodeMove(item, new List<Vector3> { destination.Position }, item.GetAttributes().GetValue<AttributeMovementSpeed>() * 2, true, 6).SetEndInAdvance(0.2f));
            AppendStep(new StepAnimatorSetSpeed(animator, 1));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee_Charge, true));
            // Later steps wait until the charge animation raises its hit event, so they line up
            // with the blow.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));

            AddAction(new ActionINodeTeleport(item, destination.Position));
            yield return Execute(new TaskNodeRefreshState(item.Get()));

            // With no enemies the charge ends without camera shake, impact or push-back.
            if (enemies == null || enemies.Count == 0)
            {
                yield return End();
                yield break;
            }

            AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 1f));

            // i picks each enemy's timeline layer and marks the first for the impact effect; it
            // advances only after a push-back is queued, so a skipped or disintegrated enemy
            // leaves the same layer and the impact to the next one.
            var i = 0;
            foreach (var enemy in enemies)
            {
                var nodeDestroyable = enemy as INodeDestroyable;
                if (nodeDestroyable == null) continue;

                var layer = TimelineConfig.GetCharacterLayer(i);

                AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit), layer);

                if (i == 0)
                {
                    var position = item.GetCenterPosition() + normalizedDirection * 1.5f;

                    AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactKastelan, position), layer);
                    AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.6f), layer);
                }

                // Enemies already dead are disintegrated and get neither buffs nor push-back.
                if (SearchAllConstraints.Dead(enemy))
                {
                    yield return Execute(new TaskINodeDestroyableDisintegrate(nodeDestroyable, item).SetStepLayer(layer));
                    continue;
                }

                var nodeBuffable = enemy as INodeBuffable;
                if (nodeBuffable == null) continue;

                // Without a target-buffable behaviour no buff is applied but the push-back below
                // still runs; each buff shows the same immobilize text with value 1 and waits for
                // its add task before the next.
                var skillBhvTargetBuffable = skill.Get<SkillBehaviourTargetBuffable>();
                if (skillBhvTargetBuffable != null)
                {
                    foreach (var buff in skillBhvTargetBuffable.GetBuffs())
                    {
                        AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericDebuffAdded, nodeBuffable.GetCenterPosition()).SetParent(enemy.GetPivot()), layer);
                        AppendStep(new StepHUDINodeTextInfoShow(nodeBuffable, 1.2f).SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Immobilize, 1), Color.white));
                        AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_FIGHT/M_UI_fight_MachineSpirit_MinimumDamage"));
                        yield return Execute(new TaskINodeBuffableAdd(nodeBuffable, buff).SetStepLayer(layer));
                    }
                }

                var targetInfo = new TargetDestroyableInfo(item, nodeDestroyable);

                // Actually there's no damage done
                targetInfo.OverrideDamages(new List<IHitInfoDamage> {
                    new HitInfoDamage(0, 0, Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.HEALTH)
                });

                IHitInfo hitInfo = new HitInfoFlatDamage(targetInfo);
                // Push-back carries the zero-damage hit built above, runs on the enemy's layer and
                // has its dialogs suppressed.
                yield return Execute(new TaskINodePushBackFactory(nodeDestroyable, item, hitInfo, 3, NodeConfig.EVENT.None, null, skill).SetDisableDialog(true).SetDisableDialogDamage(true).SetStepLayer(layer));

                i++;
            }

            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));

            yield return End();
        }

        /// <summary>
        /// Shared ending: clears pending trigger events, waits for the timeline to empty, adds a
        /// half-second pause and waits again, so the caller resumes only after everything queued
        /// has played.
        /// </summary>
        private IEnumerator End()
        {
            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));
            yield return WaitUntilTimelineEmpty.Default;
            AppendStep(new StepWait(0.5f));
            yield return WaitUntilTimelineEmpty.Default;
        }
    }
}
