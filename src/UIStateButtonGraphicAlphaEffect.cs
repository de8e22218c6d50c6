/*
 * Maps each button state to an alpha for every target graphic.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIStateButtonGraphicAlphaEffect : UIStateButtonEffect
{
    public List<Graphic> target;
    public float tweenSpeed;
    public Mapper stateMap;

    [System.Serializable]
    public class Mapper : UIStateButtonMapper<float>
    {
    }

    private bool initialized;

    private void Awake()
    {
        // The first state change sets alpha instantly, so the starting look has no visible fade.
        // Later changes tween to the mapped alpha over tweenSpeed seconds. Only alpha changes; RGB
        // is kept.
        Button.OnChangeState += s =>
        {
            if (initialized)
            {
                target.ForEach(t =>
                {
                    t.DOFade(stateMap.Get(s), tweenSpeed);
                });
            }
            else
            {
                target.ForEach(t =>
                {
                    t.color = new Color(t.color.r, t.color.g, t.color.b, stateMap.Get(s));
                });
                initialized = true;
            }
        };
    }
}
