/*
 * On each state change, tweens a Text's color to the color mapped for the new state, passing
 * tweenSpeed as DOTween's duration in seconds.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIStateButtonTextColorEffect : UIStateButtonEffect
{
    public Text target;
    public float tweenSpeed;
    public Mapper stateMap;

    protected void Awake()
    {
        Button.OnChangeState += s => {
            target.DOColor(stateMap.Get(s), tweenSpeed);
        };
    }

    [System.Serializable]
    public class Mapper : UIStateButtonMapper<Color> { }
}
