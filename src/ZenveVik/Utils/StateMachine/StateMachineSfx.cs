/*
 * Plays an FMOD one-shot on the animator's GameObject when a state is entered, exited or both,
 * after an optional delay.
 */
using ZenveVik.Utils.Fmod;
using Mechanicus.Dungeon.Data.Libraries;
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils.StateMachine
{
    public class StateMachineSfx : SerializedStateMachineBehaviour
    {
        [SerializeField] private bool triggerOnEnter = true;
        [SerializeField] private bool triggerOnExit = false;
        [SerializeField] private float delay = 0;
        /// <summary>
        /// Odin serializes this interface-typed field. It defaults to a single-sound entry, and a
        /// null sfx plays nothing.
        /// </summary>
        [SerializeField] private IFmodSoundObject sfx = new FmodSingleSoundData();

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (!triggerOnEnter) return;
            CheckSfx(animator);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (!triggerOnExit) return;
            CheckSfx(animator);
        }

        private void CheckSfx(Animator animator)
        {
            if(sfx == null)
                return;
            
            // The event name is read when the state changes, so with a delay the sound chosen at
            // that moment plays even if sfx changes in the meantime.
            PlaySfx(animator, sfx.GetFmodEventName());
        }

        private void PlaySfx(Animator animator, string sfx)
        {
            // A zero or negative delay plays at once.
            if (delay > 0)
            {
                TimeManager.TimeManager.Delay(delay, () =>
                {
                    animator.gameObject.SafePlayOneShotAttached(sfx);
                });
            }
            else
            {
                animator.gameObject.SafePlayOneShotAttached(sfx);
            }
        }
    }
}
