/*
 * A pointer-driven button state machine. Pointer handlers move the state between NORMAL,
 * HIGHLIGHT, PRESSED and DISABLE through SetState, which raises OnChangeState for effect
 * components. A press counts only when pointer up arrives while the state is still PRESSED.
 * forceHighlight freezes pointer-driven changes, and Disable and Enable also toggle sibling
 * UIStateButtonEffect components.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIStateButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler
{
    public enum STATE
    {
        NORMAL, HIGHLIGHT, PRESSED, DISABLE
    }

    public STATE state = STATE.NORMAL;

    protected bool forceHighlight;
    public bool disableEnterExitOnDisable;

    public event Action<STATE> OnChangeState;
    public event Action<STATE> OnEnter;
    public event Action OnExit;
    public event Action OnClicked;
    public event Action OnPressed;
    public event Action OnDisablePressed;

    public UnityEvent PressedEvent;
    public UnityEvent enterEvent;
    public UnityEvent exitEvent;

    public void SetState(STATE newState)
    {
        state = newState;
        if(OnChangeState != null) OnChangeState(newState);
    }

    /// <summary>
    /// Re-raises the initial state so that handlers subscribed in Awake, which runs before Start,
    /// display it.
    /// </summary>
    protected virtual void Start()
    {
        SetState(state);
    }

    public void CleanOnPressed()
    {
        OnPressed = null;
    }

    /// <summary>
    /// A button disabled mid-hover or mid-press falls back to NORMAL, unless its highlight is
    /// forced.
    /// </summary>
    private void OnDisable()
    {
        if(!forceHighlight)
        {
            if(state == STATE.HIGHLIGHT || state == STATE.PRESSED)
            SetState(STATE.NORMAL);
        }  
    }

    public void ForceHighlight()
    {
        SetState(STATE.HIGHLIGHT);
        forceHighlight = true;
    }

    public void ReleaseHighlight()
    {
        SetState(STATE.NORMAL);
        forceHighlight = false;
    }

    public void Disable()
    {
        SetState(STATE.DISABLE);

        UIStateButtonEffect[] effects = GetComponents<UIStateButtonEffect>();
        foreach(var effect in effects)
        {
            effect.enabled = false;
        }
    }

    public void Enable()
    {
        // Only DISABLE is reset here; a highlighted or pressed state is kept.
        if(state == STATE.DISABLE) SetState(STATE.NORMAL);

        UIStateButtonEffect[] effects = GetComponents<UIStateButtonEffect>();
        foreach(var effect in effects)
        {
            effect.enabled = true;
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Enter callbacks still run on a disabled button unless disableEnterExitOnDisable is set,
        // and they receive the state from before any change.
        if(!this.disableEnterExitOnDisable || state != STATE.DISABLE)
        {
            if (OnEnter != null) OnEnter(state);
            enterEvent.Invoke();
        }
        
        if(state == STATE.DISABLE || forceHighlight) return;
        SetState(STATE.HIGHLIGHT);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if(!this.disableEnterExitOnDisable || state != STATE.DISABLE)
        {
            if(OnExit != null) OnExit();
            exitEvent.Invoke();
        }
        
        if(state == STATE.DISABLE || forceHighlight) return;
        SetState(STATE.NORMAL);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if(state == STATE.DISABLE || forceHighlight) return;
        SetState(STATE.PRESSED);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // OnClicked fires on every pointer up, whatever the state. Unity sends pointer up to the
        // object that got pointer down, even if the pointer is released elsewhere.
        if(OnClicked != null) OnClicked();
        if(state == STATE.DISABLE && OnDisablePressed != null) OnDisablePressed();
        if(state == STATE.DISABLE || forceHighlight) return;
        // Example: pointer down sets PRESSED and exit sets NORMAL, so the following up arrives
        // with NORMAL and no press is reported.
        if(state == STATE.PRESSED)
        {
            SetState(STATE.HIGHLIGHT);
            if(OnPressed != null) OnPressed();
            PressedEvent.Invoke();
            return;
        }

        SetState(STATE.NORMAL);
    }

    public bool IsForcedHighlight() => forceHighlight;
}
