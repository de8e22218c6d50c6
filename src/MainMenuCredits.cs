/*
 * Opens the credits window through MainMenu's window manager when clicked.
 */
using UnityEngine;

public class MainMenuCredits : MonoBehaviour
{
    public void OnClick()
    {
        MainMenu.instance.windowManager.Open<Mechanicus.UI.Window.UIWindowCredits>();
    }
}
