/*
 * Acts once when an animator state reaches normalized time 1. It raises a named event on the
 * nearest Node up the hierarchy and sets the animator's enabled flag. It can also deactivate the
 * object 1.2 seconds later.
 */
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace ZenveVik.Utils.StateMachine
{
    public class StateMachineAnimationEnd : StateMachineBehaviour
    {
        [SerializeField] private bool disableAnimator;
        [SerializeField] private bool hide;
        [SerializeField] private string eventToTrigger = string.Empty;

        private bool eventTrigger;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Reset on each entry so the end action runs once per visit, even if a looping state
            // passes 1, 2 and 3.
            eventTrigger = false;
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (stateInfo.normalizedTime >= 1 && !eventTrigger)
            {
                TriggerEvent(animator, eventToTrigger);
                // Leaves the animator enabled when disableAnimator is false.
                animator.enabled = !disableAnimator;

                if (hide)
                {
                    TimeManager.TimeManager.Delay(1.2f, () => { animator.gameObject.SetActive(false); });
                }
                eventTrigger = true;
            }
        }

        private void TriggerEvent(Component component, string eventName)
        {
            // An empty name means no event, and nothing happens when no Node is found in the
            // parents.
            if (eventName == string.Empty) return;
            
            Node node = component.GetComponentInParent<Node>();
            if (node == null) return;

            node.TriggerEvent(eventName);
        }
    }
}
