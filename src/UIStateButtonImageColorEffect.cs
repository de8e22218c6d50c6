/*
 * On every state change, tweens each target image's color to the state's mapped color. The tween
 * takes 0.1 seconds unless tweenSpeed is changed.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIStateButtonImageColorEffect : UIStateButtonEffect
{
    public List<Image> target;
    public Mapper stateMap;
    public float tweenSpeed = .1f;

    [System.Serializable]
    public class Mapper : UIStateButtonMapper<Color>
    {
    }

    private void Awake()
    {
        Button.OnChangeState += s => target.ForEach(t =>
        {
            t.DOColor(stateMap.Get(s), tweenSpeed);
        });
    }
}
