/*
 * Writes a float animator parameter from a state: at entry, at exit, or progressively over the
 * state's play.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils.StateMachine
{
    public class StateMachineSetParameter : StateMachineBehaviour
    {
        public enum TRIGGER_TYPE
        {
            ENTER,
            EXIT,
            PROGRESSIVE
        }

        public TRIGGER_TYPE type = TRIGGER_TYPE.ENTER;
        public string parameter;
        public float value;

        [ShowIf("type", TRIGGER_TYPE.PROGRESSIVE)]
        public float progressiveSpeedMultiplier = 1;
        
        /// <summary>
        /// Parameter value read at entry, after any ENTER write, and used as the start of the
        /// progressive blend.
        /// </summary>
        private float progressiveBase;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (type == TRIGGER_TYPE.ENTER)
            {
                animator.SetFloat(parameter, value);
            }
            progressiveBase = animator.GetFloat(parameter);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (type == TRIGGER_TYPE.EXIT)
            {
                animator.SetFloat(parameter, value);
            }
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateUpdate(animator, stateInfo, layerIndex);

            if (type == TRIGGER_TYPE.PROGRESSIVE)
            {
                // Mathf.Lerp clamps t to [0,1], so the target is held once reached. From base 0 to
                // value 10 with multiplier 2, normalized time 0.25 gives t 0.5 and a value of 5,
                // and 10 is reached at 0.5.
                animator.SetFloat(parameter, Mathf.Lerp(progressiveBase, value, stateInfo.normalizedTime * progressiveSpeedMultiplier));
            }
        }
    }
}
