/*
 * On every state change, tweens each target graphic's whole color, alpha included, to the state's
 * mapped color over tweenSpeed seconds.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIStateButtonGraphicColorEffect : UIStateButtonEffect
{
    public List<Graphic> target;
    public float tweenSpeed;
    public Mapper stateMap;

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
