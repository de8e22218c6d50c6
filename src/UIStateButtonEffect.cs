/*
 * Base for effects that react to a UIStateButton on the same object, plus a serializable table
 * that maps each button state to a value of any type.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIStateButton))]
public abstract class UIStateButtonEffect : MonoBehaviour
{
    private UIStateButton button;

    /// <summary>
    /// Fetched on first use and then cached. RequireComponent makes Unity add a UIStateButton when
    /// the effect is added to an object.
    /// </summary>
    protected UIStateButton Button
    {
        get
        {
            if (button == null)
            {
                button = GetComponent<UIStateButton>();
            }

            return button;
        }
    }
}

[Serializable]
public class UIStateButtonMapper<T>
{
    [InspectorAttributes.NodeStyle]
    public T normal;
    [InspectorAttributes.NodeStyle]
    public T highlight;
    [InspectorAttributes.NodeStyle]
    public T pressed;
    [InspectorAttributes.NodeStyle]
    public T disabled;

    /// <summary>
    /// Any state not listed here falls back to normal.
    /// </summary>
    public T Get(UIStateButton.STATE state)
    {
        switch (state)
        {
            case UIStateButton.STATE.NORMAL:
                return normal;
            case UIStateButton.STATE.HIGHLIGHT:
                return highlight;
            case UIStateButton.STATE.PRESSED:
                return pressed;
            case UIStateButton.STATE.DISABLE:
                return disabled;
        }
        return normal;
    }
}
