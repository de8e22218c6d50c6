/*
 * Cone sweep attack for a Kastelan robot in which only the incendine combustor turns to follow the
 * sweep. StartAttack stores the robot, starts the Attack_Range animation, waits for its VFX event,
 * runs the base sweep, then turns the combustor back to its local zero rotation and triggers
 * Attack_Range_End. The stored robot drives Rotate, the VFX base transform and the VFX point; when
 * the node is not a NodeKastelanRobot, rotation and VFX transform fall back to the base class.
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
    public class TaskSkillKastelanRobotIncendineCombustorExecute : TaskSkillAttackConeAreaTargetSweepExecute {

        /// <summary>
        /// Null until StartAttack runs, and null afterwards for nodes of another type; Rotate and
        /// GetVfxBaseTransform check it before touching the combustor.
        /// </summary>
        NodeKastelanRobot nodeKastelanRobot;

        public TaskSkillKastelanRobotIncendineCombustorExecute() : base() { }

        public TaskSkillKastelanRobotIncendineCombustorExecute(INodeSkillable nodeSkillable, ISkill skill)
            : base(nodeSkillable, skill) {
        }

        protected override IEnumerator StartAttack() {
            nodeKastelanRobot = item as NodeKastelanRobot;

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Range, true));

            // Holds back the base sweep steps queued next until the node raises VFX_Attack_Range.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.VFX_Attack_Range));

            yield return base.StartAttack();

            if (nodeKastelanRobot != null) {
                // Local rotation back to zero at 360 undoes the sweep's turn before the end
                // trigger.
                AppendStep(new StepGameObjectRotate(nodeKastelanRobot.incendineCombustor.gameObject, Vector3.zero, 360, Ease.InSine,
                RotateMode.Fast).SetLocal(true));
            }

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Range_End, true));
        }

        protected override IEnumerator Impact(INodeDestroyable target, Vector3 destination, TimelineConfig.LAYER layer) {
            // Fire VFX at the impact point goes on the same layer as the base impact that follows.
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().fireDamage, destination), layer);

            yield return base.Impact(target, destination, layer);
        }
        /// <summary>
        /// Replaces the requested x and z with the combustor's own, turning it only around y: a
        /// target of (20, 45, 0) with the combustor at (0, 10, 3) becomes (0, 45, 3).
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
            return AssetLibrary.Get<VFXLibrary>().incendineCombustorKastelanAttack;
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
