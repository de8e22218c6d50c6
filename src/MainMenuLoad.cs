/*
 * Opens the load-game window through MainMenu's window manager when clicked.
 */
using UnityEngine;

public class MainMenuLoad : MonoBehaviour
{
    public void OnClick()
    {
        MainMenu.instance.windowManager.Open<Mechanicus.UI.Window.UIWindowLoadGame>();
    }
}
