/*
 * Lets a key press act like a UI button: each frame Update polls the configured key and, when it
 * goes down, Trigger checks every constraint and then invokes either the sibling Button's onClick
 * or the onTrigger event.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIButtonKeyboard: SerializedMonoBehaviour
{
    [SerializeField]
    private KeyCode keyCode;

    [SerializeField]
    private List<UIConstraint> constraints;

    [SerializeField]
    private bool triggerButtonOnClick;

    [HideIf("triggerButtonOnClick", true)]
    [SerializeField]
    private UnityEvent onTrigger;

    private void Update()
    {   
        if (Input.GetKeyDown(keyCode)) Trigger();
    }

    private void Trigger()
    {
        // One failing constraint cancels the trigger, and a null or empty list means there is no
        // restriction.
        if(constraints != null && constraints.Count > 0)
        {
            foreach(UIConstraint constraint in constraints)
            {
                if(!constraint.IsValid()) return;
            }
        }

        if(triggerButtonOnClick)
        {
            Button button = GetComponent<Button>();
            if(button != null && button.onClick != null)
            {
                button.onClick.Invoke();
            }
        }else
        {
            if(onTrigger != null) onTrigger.Invoke();
        }
    }
}
