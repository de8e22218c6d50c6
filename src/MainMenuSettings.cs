/*
 * Opens the settings window through MainMenu's window manager when clicked.
 */
using UnityEngine;

public class MainMenuSettings : MonoBehaviour
{
    public void OnClick()
    {
        MainMenu.instance.windowManager.Open<Mechanicus.UI.Window.UIWindowSettings>();
    }
}
