/*
 * Tweens a target's scale to the value and time set for the panel's new state. When the change is
 * instant, the tween completes at once.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class UIPanelScaleEffect : UIPanelEffect
{
    [Serializable]
    public class Parameter
    {
        public Vector3 scale;
        public float time;
    }

    [Serializable]
    public class ParameterStateMap : UIPanelStateMap<Parameter>
    {

    }

    public Transform target;
    public ParameterStateMap stateMap;
    // Use this for initialization
    void Awake()
    {
        Panel.OnChangeState += OnChangeState;
    }

    private void OnChangeState(UIPanel.STATE state, bool instant)
    {
        // For example, an open entry of scale (1,1,1) and time 0.3 brings the target to full size
        // over 0.3 s.
        target.DOScale(stateMap.Get(state).scale, stateMap.Get(state).time);
        if (instant)
        {
            target.DOKill(true);
        }
        
    }
}
