/*
 * Forwards pointer enter, exit, click and up events to optional Action fields assigned by other
 * code. A null field makes that event do nothing.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIPointerEvent : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler , IPointerUpHandler
{
    public Action onEnter;
    public Action onExit;

    public Action onClick;
    public Action onUp;
    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null)onEnter();
    }

    public virtual void OnPointerExit(PointerEventData eventData)
    {
        if (onExit != null) onExit();
    }

    public virtual void OnPointerClick(PointerEventData eventData)
    {
        // Click and up fire only when this object received the press, so releasing over it after
        // pressing elsewhere is ignored.
        if (eventData.pointerPress != gameObject)
        {
            return;
        }
        if (onClick != null) onClick(); 
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        if (eventData.pointerPress != gameObject)
        {
            return;
        }
        if (onUp != null) onUp();
    }
}
