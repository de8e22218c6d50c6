/*
 * Runs one turn of a plain turret. With the health bar shown, it checks for a target in range of
 * its Gauss flayer skill. If one exists, it halts the turret's rotation, starts the attached
 * behavior tree, waits until the tree reports its end and then resumes rotation. Without a target
 * it shows a no-target message. The health bar is hidden in both cases.
 */
using System.Collections;
using BehaviorDesigner.Runtime;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using I2.Loc;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveNecronTurretExecute : TaskINodeInteractive<NodeNecronTurret> {
        public static bool CanExecute(INodeInteractive nodeInteractive) {
            return true;
        }

        /// <summary>
        /// Set only by BehaviorEnded; the wait in Execute polls it each frame.
        /// </summary>
        private bool behaviorEnded;

        public override IEnumerator Execute() {
            INodeDestroyable nodeDestroyable = nodeInteractive;
            AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable));

            if (HasTarget()) {
                AppendStep(new StepNodeNecronTurretStopRotate(nodeInteractive));

                // Start behavior if found a target in range
                BehaviorTree tree = nodeInteractive.gameObject.GetComponent<BehaviorTree>();
                tree.OnBehaviorEnd += BehaviorEnded;
                tree.EnableBehavior();

                // Wait while behavior not ended
                yield return new WaitUntil(() => { return behaviorEnded; });

                // Unsubscribing keeps later ends of the same tree from reaching this task.
                tree.OnBehaviorEnd -= BehaviorEnded;
                AppendStep(new StepNodeNecronTurretStartRotate(nodeInteractive));
            }
            else {
                AppendStep(new StepHUDINodeTextInfoShow(nodeInteractive).SetLine1(ScriptLocalization.HUD.NoTarget, Color.white));
            }


            AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
        }

        private void BehaviorEnded(Behavior behavior) {
            behaviorEnded = true;
        }

        /// <summary>
        /// Searches with no look-at direction and with melee aggro disabled; returns true when at
        /// least one target is found.
        /// </summary>
        private bool HasTarget() {
            var node = (INodeSkillable)nodeInteractive;

            if (node == null) {
                return false;
            }

            var skill = node.GetSkills().Get(SkillBehaviourTag.TAG.GAUSS_FLAYER);
            Debug.Log($"{node} {skill}");
            Debug.Log(skill.GetRefSkill());
            var search = new TargetDestroyableSearch(node, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            search.SetDisableAggroMelee();
            search.SearchTarget(false);

            if (search.GetTargets().Count > 0) {
                return true;
            }

            return false;
        }
    }
}
