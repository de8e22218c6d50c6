/*
 * Flame sweep for a Kastelan robot that turns its incendine combustor instead of the whole node.
 * StartAttack caches the robot, queues the ranged-attack animation and waits for its VFX event,
 * lets the cone sweep base queue the sweep, then swings the combustor back to local zero and ends
 * the animation. While the robot is cached, Rotate, GetVfxBaseTransform and GetVfxPoint all work
 * from the combustor; a node that is not a NodeKastelanRobot gets the base rotation and VFX
 * transform.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskSkillKastelanRobotIncendineCombustor360Execute : TaskSkillAttackConeAreaTargetSweepExecute {

        /// <summary>
        /// Assigned at the start of StartAttack; stays null for any other node type, which sends
        /// Rotate and GetVfxBaseTransform to their base versions.
        /// </summary>
        NodeKastelanRobot nodeKastelanRobot;

        public TaskSkillKastelanRobotIncendineCombustor360Execute() : base() { }

        public TaskSkillKastelanRobotIncendineCombustor360Execute(INodeSkillable nodeSkillable, ISkill skill)
            : base(nodeSkillable, skill) {
        }

        protected override IEnumerator StartAttack() {
            nodeKastelanRobot = item as NodeKastelanRobot;

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Range, true));

            // Steps queued after this, including those added by the base sweep, wait until the
            // animation raises VFX_Attack_Range.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.VFX_Attack_Range));

            yield return base.StartAttack();

            if (nodeKastelanRobot != null) {
                // Resets the combustor to local zero rotation at 360 after the sweep has turned
                // it, before the end animation plays.
                AppendStep(new StepGameObjectRotate(nodeKastelanRobot.incendineCombustor.gameObject, Vector3.zero, 360, Ease.InSine,
                RotateMode.Fast).SetLocal(true));
            }

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Range_End, true));
        }

        protected override IEnumerator Impact(INodeDestroyable target, Vector3 destination, TimelineConfig.LAYER layer) {
            // Queued on the caller's layer before the base impact steps, so the fire effect shares
            // that layer.
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().fireDamage, destination), layer);

            yield return base.Impact(target, destination, layer);
        }
        /// <summary>
        /// Keeps the combustor's current x and z so only the yaw changes: asked for (10, 90, 5)
        /// with the combustor at (0, 30, 0), it turns to (0, 90, 0).
        /// </summary>
        protected override void Rotate(Vector3 eulerAngles, float degreesPerSeconds = 1, Ease easing = Ease.InSine, RotateMode rotateMode =
        RotateMode.Fast, TimelineConfig.LAYER layer = TimelineConfig.LAYER.DEFAULT) {
            if (nodeKastelanRobot == null) {
                base.Rotate(eulerAngles, degreesPerSeconds, easing, rotateMode, layer);
                return;
            }

            eulerAngles.x = nodeKastelanRobot.incendineCombustor.eulerAngles.x;
            eulerAngles.z = nodeKastelanRobot.incendineCombustor.eulerAngles.z;

            AppendStep(new StepGameObjectRotate(nodeKastelanRobot.incendineCombustor.gameObject, eulerAngles, degreesPerSeconds, easing, rotateMode), layer);
        }

        protected override float GetSpeed() {
            return 80;
        }

        protected override VFXProjectileContainer GetVfx() {
            return AssetLibrary.Get<VFXLibrary>().incendineCombustorKastelan360Attack;
        }

        protected override Transform GetVfxBaseTransform() {
            if (nodeKastelanRobot == null) {
                return base.GetVfxBaseTransform();
            }

            return nodeKastelanRobot.incendineCombustor;
        }

        protected override bool ChangeVfxYPosition() {
            return false;
        }

        protected override Vector3 GetVfxPoint() {
            return item.GetPoint("POINT_VFX_INCENDINE_COMBUSTOR_LVL_1").position;
        }
    }
}
