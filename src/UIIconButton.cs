/*
 * A UIStateButton that also holds an Image reference named icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIIconButton : UIStateButton
{
    public Image icon;
}
