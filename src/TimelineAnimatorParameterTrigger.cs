/*
 * Sets the named trigger on the assigned animator each time this component is enabled; without an
 * animator it does nothing.
 */
using UnityEngine;

public class TimelineAnimatorParameterTrigger: MonoBehaviour
{
    [SerializeField]
    private Animator animator;

    [SerializeField]
    private string triggerName;
    
    private void OnEnable()
    {
        if (animator == null)
        {
            return;
        }
        
        animator.SetTrigger(triggerName);
    }
}
