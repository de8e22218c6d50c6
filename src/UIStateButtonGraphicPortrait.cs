/*
 * On every state change, including the first, tweens each target graphic's alpha to the state's
 * mapped value over tweenSpeed seconds.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIStateButtonGraphicPortrait : UIStateButtonEffect
{
    public List<Graphic> target;
    public float tweenSpeed;
    public Mapper stateMap;

    [System.Serializable]
    public class Mapper : UIStateButtonMapper<float>
    {
    }

    private void Awake()
    {
        Button.OnChangeState += s => target.ForEach(t =>
        {
            t.DOFade(stateMap.Get(s), tweenSpeed);
        });
    }
}
