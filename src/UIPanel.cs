/*
 * Holds an open or closed state and broadcasts each change through events that effect components
 * subscribe to; the panel itself draws nothing. Start applies the serialized state instantly, so
 * the effects match it from the first frame.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;


public class UIPanel : MonoBehaviour
{
    public enum STATE { OPEN, CLOSE }

    public bool active = true;

    public STATE state;
    public event Action<STATE, bool> OnChangeState;
    public event Action<bool> OnOpen;
    public event Action<bool> OnClose;

    private RectTransform rectTransform;
    public RectTransform RectTransform
    {
        get
        {
            if (rectTransform == null)
            {
                rectTransform = GetComponent<RectTransform>();
            }
            return rectTransform;
        }
    }

    private void Start()
    {
        if (state == STATE.OPEN)
        {
            Open(true);
        }
        else
        {
            Close(true);
        }
    }

    public void Open()
    {
        Open(false);
    }

    public void Close()
    {
        Close(false);
    }

    /// <summary>
    /// A non-instant open is ignored when the panel is already open or active is false, while an
    /// instant open always runs and fires the events again. An exception from any handler skips the
    /// remaining handlers and is caught here; Close has no such catch.
    /// </summary>
    public void Open(bool instant)
    {
        try
        {
            if (!instant)
            {
                if (state == STATE.OPEN || !active)
                {
                    return;
                }
            }
            state = STATE.OPEN;
            // OnChangeState fires before OnOpen, so state-driven effects react before open
            // listeners.
            if (OnChangeState != null) OnChangeState(STATE.OPEN, instant);
            if (OnOpen != null) OnOpen(instant);
        }
        catch (Exception)
        {
        }
        
    }

    public void Close(bool instant)
    {
        if (!instant)
        {
            if (state == STATE.CLOSE || !active)
            {
                return;
            }
        }
        state = STATE.CLOSE;
        if (OnChangeState != null) OnChangeState(STATE.CLOSE, instant);
        if (OnClose != null) OnClose(instant);
    }

    /// <summary>
    /// Toggle uses the non-instant calls, so it does nothing while active is false.
    /// </summary>
    public void Toggle()
    {
        if (state == STATE.OPEN)
        {
            Close();
        }
        else
        {
            Open();
        }
    }

}
