/*
 * Plays FMOD one-shot sounds for a UIStateButton: a click on a completed press, a second sound on
 * pointer up while disabled, and a rollover on pointer enter.
 */
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;

public class UIStateButtonSound : UIStateButtonEffect
{
    [SerializeField, DrawWithUnity, EventRef]
    private string clickEnable;

    [SerializeField, DrawWithUnity, EventRef]
    private string clickDisable;
    [SerializeField, DrawWithUnity, EventRef]
    private string rollOver;

    void Awake()
    {
        Button.OnPressed += OnPressed;
        Button.OnDisablePressed += OnPressedDisable;
        Button.OnEnter += OnEnter;
    }

    private void OnPressed()
    {
        gameObject.SafePlayOneShotAttached(clickEnable);
    }
    private void OnPressedDisable()
    {
        gameObject.SafePlayOneShotAttached(clickDisable);
    }
    private void OnEnter(UIStateButton.STATE state)
    {
        // OnEnter can arrive for a disabled button, so the rollover is skipped in that state.
        if(state != UIStateButton.STATE.DISABLE) gameObject.SafePlayOneShotAttached(rollOver);
    }
}
