/*
 * TriggerAnimatorEvent ignores its name argument and invokes the single callback SetEvent stored,
 * or does nothing after Clear.
 */
using AnimationViewer;
using System;
using UnityEngine;

public class AnimViewerEventListener : MonoBehaviour
{

    public event Action OnEvent;

    private void TriggerAnimatorEvent(string name)
    {
        if (OnEvent != null)
        {
            OnEvent();
        }
    }

    public void SetEvent(Action action)
    {
        OnEvent = action;
    }

    public void Clear()
    {
        OnEvent = null;
    }
}
