/*
 * Drives a blend-tree float with a weighted random choice when an animator state starts and each
 * time it completes another loop. Pick turns the chosen index into an evenly spaced value between
 * 0 and 1, optionally tweening to it with DOTween. It also raises OnPicked and plays the sound
 * stored under that index. The static forceIndex and isRandom switch every instance at once to a
 * fixed index.
 */
using System;
using System.Collections.Generic;
using ZenveVik.TimeManager;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine;
using Random = UnityEngine.Random;

namespace ZenveVik.Utils.StateMachine
{
    public class StateMachineRandom : SerializedStateMachineBehaviour
    {
        public static int forceIndex = 0;
        public static bool isRandom = true;
        
        #region VARIABLES
        
        public string blendParameterName;
        public float transtionDuration = 0;

        public List<int> weights;

        /// <summary>
        /// Next normalized time at which to pick again. It rises by 1 after every pick, so a
        /// looping state picks at entry and then at times 1, 2, 3 and so on.
        /// </summary>
        private float currentNormalizedTime = 0;
        
        #endregion

        #region ACTIONS

        public event Action<int> OnPicked;
        
        #endregion
        
        #region SFX
        
        /// <summary>
        /// Serialized by Odin, which lets the list hold interface-typed entries.
        /// </summary>
        [SerializeField] private List<IFmodSoundObject> sfxs;
        
        #endregion

        #region EVENTS

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            currentNormalizedTime = 0;
            Pick(animator);
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (stateInfo.normalizedTime >= currentNormalizedTime)
            {
                Pick(animator);
            }
        }

        private void Pick(Animator animator)
        {
            // With no weights, the blend is reset to 0 and nothing is picked.
            if (weights == null)
            {
                animator.SetFloat(blendParameterName, 0);
                return;
            }
            
            int result = isRandom ? GetRandomIndex() : forceIndex;
            
            float finalValue = 0;

            if (weights.Count > 1)
            {
                // Spreads indices evenly: with 4 weights, index 2 gives 2/3, about 0.667. With
                // zero or one weight the value stays 0.
                finalValue = (float)result / (weights.Count - 1);
            }
            
            OnPicked?.Invoke(result);
            
            //Play sfxs if have
            if (sfxs != null && result < sfxs.Count)
            {
                PlaySfx(animator, sfxs[result]);
            }
            
            //Apply value
            if (transtionDuration > 0)
            {
                // Kills the previous tween that has this behaviour as its id, so a new pick never
                // competes with an unfinished transition. The new tween starts from the
                // parameter's current value.
                DOTween.Kill(this);
                
                DOTween.To(x => animator.SetFloat(blendParameterName, x), animator.GetFloat(blendParameterName), finalValue, transtionDuration).SetId(this);
            }
            else
            {
                animator.SetFloat(blendParameterName, finalValue);
            }

            currentNormalizedTime++;
        }
        
        #endregion
        
        #region UTILS

        /// <summary>
        /// Weighted pick over cumulative sums: v lies in [0, sum), and the first weight whose
        /// running total exceeds v wins. With weights [1, 3] the sum is 4, so v = 0 gives index 0
        /// and v = 1 to 3 give index 1. Index 1 therefore comes up three times as often.
        /// </summary>
        private int GetRandomIndex()
        {
            int sum = 0;

            foreach (int weight in weights)
            {
                sum += weight;
            }

            int v = Random.Range(0, sum);

            int index = 0;
            int current = 0;
            
            foreach (int weight in weights)
            {
                if (current + weight > v)
                {
                    break;
                }
                current += weight;
                index++;
            }

            return index;
        }
        
        #endregion

        #region SFX UTILS

        /// <summary>
        /// Null entries are skipped, and a positive delay defers playback through
        /// TimeManager.Delay.
        /// </summary>
        private void PlaySfx(Animator animator, IFmodSoundObject sfx)
        {
            if (sfx == null) return;

            if (sfx.GetDelay() > 0)
            {
                TimeManager.TimeManager.Delay(sfx.GetDelay(), () => { animator.gameObject.SafePlayOneShotAttached(sfx.GetFmodEventName()); });
            }
            else
            {
                animator.gameObject.SafePlayOneShotAttached(sfx.GetFmodEventName());
            }
        }
        
        #endregion
    }
}
