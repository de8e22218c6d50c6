/*
 * Fires each active arm of a cross turret at the first target found along that arm. Execute builds
 * every arm's attack up front through Attack, which counts the arms with a target in nbAttack.
 * When none found one, Execute ends before any camera or HUD step. Otherwise it centres the
 * camera, shows the turret's health, runs each attack task in turn and then hides the health.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveNecronTurretCrossExecute : TaskINodeInteractive<NodeNecronTurretCross> {
        /// <summary>
        /// Always reports the turret as executable; whether anything fires is decided in Execute.
        /// </summary>
        public static bool CanExecute(INodeInteractive nodeInteractive) {
            return true;
        }

        /// <summary>
        /// Number of arms that found a target in the last Attack pass; Attack resets it to zero at
        /// its start.
        /// </summary>
        private int nbAttack;

        public override IEnumerator Execute() {
            // ToList forces the lazy Attack iterator to run now, so nbAttack is filled before the
            // check below.
            List<ITask> attackTasks = Attack().ToList();

            if (nbAttack == 0) {
                yield break;
            }

            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, ((INode)nodeInteractive).GetCenterPosition()));
            INodeDestroyable nodeDestroyable = nodeInteractive;
            AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable));

            // Null entries are active arms that lacked a skill or a target, and they are skipped.
            foreach (ITask attackTask in attackTasks) {
                if (attackTask == null) {
                    continue;
                }

                yield return Execute(attackTask);
            }

            AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
        }

        private IEnumerable<ITask> Attack() {
            nbAttack = 0;

            // Arms are tried in the order right, bottom, left, top, each with its own skill tag
            // and a unit offset along its arm.
            if (nodeInteractive.data.rightIsActive) {
                yield return Attack(SkillBehaviourTag.TAG.TURRET_CROSS_GAUSS_FLAYER_RIGHT, Vector3.right);
            }

            if (nodeInteractive.data.bottomIsActive) {
                yield return Attack(SkillBehaviourTag.TAG.TURRET_CROSS_GAUSS_FLAYER_BOTTOM, Vector3.back);
            }

            if (nodeInteractive.data.leftIsActive) {
                yield return Attack(SkillBehaviourTag.TAG.TURRET_CROSS_GAUSS_FLAYER_LEFT, Vector3.left);
            }

            if (nodeInteractive.data.topIsActive) {
                yield return Attack(SkillBehaviourTag.TAG.TURRET_CROSS_GAUSS_FLAYER_TOP, Vector3.forward);
            }
        }

        private ITask Attack(SkillBehaviourTag.TAG skillTag, Vector3 lookAtOffset) {
            var node = (INodeSkillable)nodeInteractive;

            if (node == null) {
                return null;
            }

            ISkill skill = node.GetSkills().Get(skillTag);

            if (skill == null) {
                return null;
            }

            // The look-at point is one unit off the grid position along the arm; e.g. (4,0,2) plus
            // Vector3.back gives (4,0,1).
            Vector3 lookAt = ((INode)nodeInteractive.Node).GridNode.Position + lookAtOffset;
            var search = new TargetDestroyableSearch(node, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            search.SetDisableAggroMelee();
            search.SetLookAt(lookAt);
            search.SearchTarget(false);

            if (search.GetTargets().Count <= 0) {
                return null;
            }

            // Counted only once a target exists, and only the first target found is attacked.
            nbAttack++;

            var task = skill.Get<SkillBehaviourTask>().GetTaskAttackExecute();
            task.AddTargetInfo(search.GetTargets()[0]);
            return task;
        }
    }
}
