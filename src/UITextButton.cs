/*
 * A UIStateButton that requires a Unity Button and references a Text.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class UITextButton : UIStateButton
{
    public Text text;
}
