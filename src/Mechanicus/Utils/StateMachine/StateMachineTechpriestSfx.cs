/*
 * Animator state behaviour that plays a one-shot sound on the animated object when a state is
 * entered, exited or both, optionally after a delay. In per-techpriest mode, the sound comes from
 * a list matched against the NodeTechpriest data found above the animator. Otherwise the default
 * event plays, preceded by an axe or no-axe variant when overrideAxe is set, chosen from the
 * HasAxe animator float. The ShowIf/HideIf attributes switch which sound fields the inspector
 * shows per mode.
 */
namespace Mechanicus.Utils.StateMachine {
    using System;
    using System.Collections.Generic;
    using Mechanicus.ArkMechanicus.Entities;
    using Mechanicus.Dungeon.Entities;
    using Sirenix.OdinInspector;
    using UnityEngine;

    public class StateMachineTechpriestSfx : StateMachineBehaviour {
        [SerializeField] private bool triggerOnEnter = true;
        [SerializeField] private bool triggerOnExit;
        /// <summary>
        /// Seconds to wait before playing; zero or a negative value plays at once.
        /// </summary>
        [SerializeField] private float delay;

        [SerializeField, FMODUnity.EventRef, HideIf("overrideAxe", true), HideIf("overrideTpModel", true)]
        private string sfx;

        [SerializeField, HideIf("overrideTpModel", true)]
        private bool overrideAxe;

        [SerializeField, FMODUnity.EventRef, ShowIf("overrideAxe", true), HideIf("overrideTpModel", true)]
        private string sfxAxe;

        [SerializeField, FMODUnity.EventRef, ShowIf("overrideAxe", true), HideIf("overrideTpModel", true)]
        private string sfxNoAxe;

        [SerializeField]
        private bool overrideTpModel;

        [SerializeField, ShowIf("overrideTpModel", true)]
        private List<TpSfx> tpSfx;

        /// <summary>
        /// Pairs a TechpriestInfo with the sound event to play for that techpriest.
        /// </summary>
        [Serializable]
        private class TpSfx {
            [SerializeField]
            private TechpriestInfo tp;

            [SerializeField, FMODUnity.EventRef]
            private string sfx;

            public TechpriestInfo GetTp() {
                return this.tp;
            }

            public string GetSfx() {
                return this.sfx;
            }
        }

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
            if (!this.triggerOnEnter) {
                return;
            }

            this.CheckSfx(animator);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
            if (!this.triggerOnExit) {
                return;
            }

            this.CheckSfx(animator);
        }

        private void CheckSfx(Animator animator) {
            // In per-techpriest mode, every entry matching the node's info plays, so duplicate
            // entries play together; nothing plays if no NodeTechpriest is in the parents or no
            // entry matches.
            if (this.overrideTpModel) {
                var node = animator.GetComponentInParent<NodeTechpriest>();

                if (node != null) {
                    foreach (var sfx in this.tpSfx) {
                        if (sfx.GetTp() == node.data.info) {
                            this.PlaySfx(animator, sfx.GetSfx());
                        }
                    }
                }
            } else {
                // With overrideAxe set, the axe variant plays when HasAxe is above zero, and the
                // default sfx is still played after the variant.
                if (this.overrideAxe) {
                    if (animator.GetFloat("HasAxe") > 0) {
                        this.PlaySfx(animator, this.sfxAxe);
                    } else {
                        this.PlaySfx(animator, this.sfxNoAxe);
                    }
                }

                this.PlaySfx(animator, this.sfx);
            }
        }

        private void PlaySfx(Animator animator, string sfx) {
            if (this.delay > 0) {
                // Hands the play call to TimeManager.Delay; the closure captures the animator and
                // the event path.
                ZenveVik.TimeManager.TimeManager.Delay(this.delay, () => { animator.gameObject.SafePlayOneShotAttached(sfx); });
            } else {
                animator.gameObject.SafePlayOneShotAttached(sfx);
            }
        }
    }
}
