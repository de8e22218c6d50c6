/*
 * Raises named Node events when an animator state is entered and exited, and plays an FMOD
 * one-shot on entry. It also announces every exit through a static event.
 */
using System;
using FMODUnity;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Libraries;
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils.StateMachine
{
    public class StateMachineEvent : StateMachineBehaviour
    {
        [SerializeField] private string eventToTriggerOnEnter = string.Empty;
        [SerializeField] private string eventToTriggerOnExit = string.Empty;

        /// <summary>
        /// Left empty, no sound plays.
        /// </summary>
        [SerializeField, DrawWithUnity, EventRef] private string sfxToTriggerOnEnter = string.Empty;
        public bool sfxSpatialized = true;

        #region END ACTION

        /// <summary>
        /// Static, so it fires for exits from every state that uses this behaviour, on every
        /// animator. Subscribers tell them apart by the Animator argument.
        /// </summary>
        public static event Action<Animator> OnEnd;

        #endregion

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            TriggerEvent(animator, eventToTriggerOnEnter);
            
            if (sfxToTriggerOnEnter != string.Empty)
            {
                // Spatialized sounds follow the animator's GameObject; otherwise the sound is
                // attached to SoundLibrary.attached.
                if(sfxSpatialized)
                    FmodExtensions.SafePlayOneShotAttached(animator.gameObject, sfxToTriggerOnEnter);
                else
                    FmodExtensions.SafePlayOneShotAttached(SoundLibrary.attached, sfxToTriggerOnEnter);
            }
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            TriggerEvent(animator, eventToTriggerOnExit);

            OnEnd?.Invoke(animator);
        }

        private void TriggerEvent(Component component, string eventName)
        {
            // Empty names, and objects without a Node in their parents, are ignored.
            if (eventName == string.Empty) return;
            
            Node node = component.GetComponentInParent<Node>();
            if (node == null) return;

            node.TriggerEvent(eventName);
        }
    }
}
