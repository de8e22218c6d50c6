/*
 * Quits the application on click; Application.Quit does nothing in the editor.
 */
using UnityEngine;

public class MainMenuQuit : MonoBehaviour
{
    public void OnClick()
    {
        Application.Quit();
    }
}
