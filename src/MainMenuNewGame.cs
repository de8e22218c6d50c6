/*
 * Passes a click to MainMenu.NewGame, which ignores repeat clicks.
 */
using UnityEngine;

public class MainMenuNewGame : MonoBehaviour
{

    public void OnClick()
    {
        MainMenu.instance.NewGame();
    }
}
