/*
 * Hides a named descendant of the animator's object while a state plays and shows it again when
 * the state exits.
 */
using UnityEngine;

namespace ZenveVik.Utils.StateMachine
{
    public class StateMachineShowHideObjectOnStartAndExit : StateMachineBehaviour
    {
        [SerializeField] private string objectName = string.Empty;
        private Transform refObject;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Looked up again on every entry and kept for exit. When the lookup gives null,
            // nothing is hidden and exit does nothing.
            refObject = animator.gameObject.transform.FindDeepChild(objectName);

            if (refObject != null)
            {
                refObject.gameObject.SetActive(false);
            }
        }
        
        // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (refObject != null)
            {
                refObject.gameObject.SetActive(true);
            }
        }
    }
}
