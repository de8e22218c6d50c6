/*
 * Swaps the icon and background colors while the mapped flag for the state is true, and swaps them
 * back when it is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStateButtonGraphicColorInvert : UIStateButtonEffect
{
    public Graphic icon;
    public Graphic background;
    public UIStateButtonInvertMapper map;
    bool inverted;

    [System.Serializable]
    public class UIStateButtonInvertMapper : UIStateButtonMapper<bool>
    {
    }

    private void Awake()
    {
        // inverted records whether a swap is in effect, so a repeated state does nothing. With
        // NORMAL mapped false and HIGHLIGHT and PRESSED true: HIGHLIGHT swaps, PRESSED keeps the
        // swap, and NORMAL swaps back.
        Button.OnChangeState += s =>
        {
            if (map.Get(s) && !inverted)
            {
                var color = icon.color;
                icon.color = background.color;
                background.color = color;
                inverted = true;
            }
            else if (!map.Get(s) && inverted)
            {
                var color = icon.color;
                icon.color = background.color;
                background.color = color;
                inverted = false;
            }
        };
    }
}
