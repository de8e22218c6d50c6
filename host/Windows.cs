using System;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.UI.Window;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's shared windows as a window container holds them (the main menu's, the hub's and the dungeon's): each
/// window filled, and each of its buttons built once with its onClick bound to the handler it names (nothing in src
/// binds them). A button is a child named for its handler, or the object the window keeps in a field for it; the
/// save and load rows, which the windows instantiate from their prefabs, hold their own buttons.
/// </summary>
public static class Windows
{
    /// <summary>Adds each window to the container, fills it and builds its buttons.</summary>
    public static void Add(GameObject container, params Type[] windows)
    {
        foreach (var type in windows)
        {
            var window = (UIWindow)Blank.Child(container, type.Name).AddComponent(type);
            Blank.Fill(window, window.gameObject);
            Bind(window);
        }
    }

    static void Bind(UIWindow window)
    {
        switch (window)
        {
            case UIWindowMenuPause pause:
                Buttons(pause.gameObject, pause.BtnBackGame, pause.BtnSaveGame, pause.BtnLoadGame, pause.BtnSettings, pause.BtnBackMainMenu, pause.BtnBackDesktop);
                break;
            case UIWindowMenuPauseDungeon pause:
                Buttons(pause.gameObject, pause.BtnBackGame, pause.BtnSaveGame, pause.BtnLoadGame, pause.BtnSettings, pause.BtnBackMainMenu, pause.BtnBackDesktop);
                // The skip and back-to-ship entries, which it shows by the mission and the battle, are the game's own buttons.
                GameButton(pause, "btnSkipTutorial", pause.BtnSkipTutorial);
                GameButton(pause, "btnBackShip", pause.BtnBackShip);
                GameButton(pause, "btnSkipBattle", pause.BtnSkipBattle);
                break;
            case UIWindowSaveGame save:
                Buttons(save.gameObject, save.BtnClose, save.OpenNewSavePopup);
                // The new save's panel, where its name is typed, validates it.
                Buttons(save.newSavePanel.gameObject, save.NewSave);
                var saveRow = (UIWindowSaveGameItem)Blank.Get(save, "prefabSaveStateItem");
                Button((GameObject)Blank.Get(saveRow, "btnSave"), saveRow.BtnSave);
                Buttons(saveRow.gameObject, saveRow.BtnDelete);
                break;
            case UIWindowLoadGame load:
                Buttons(load.gameObject, load.BtnClose);
                var loadRow = (UIWindowLoadGameItem)Blank.Get(load, "prefabSaveStateItem");
                Buttons(loadRow.gameObject, loadRow.BtnLoad, loadRow.BtnDelete);
                break;
            case UIWindowSettings settings:
                Buttons(settings.gameObject, settings.BtnClose, settings.BtnApply);
                Button((GameObject)Blank.Get(settings, "btnPrevResolution"), settings.BtnResolutionPrev);
                Button((GameObject)Blank.Get(settings, "btnNextResolution"), settings.BtnResolutionNext);
                break;
            case UIWindowWarning warning:
                Buttons(warning.gameObject, warning.BtnCancel, warning.BtnValidate);
                break;
            case UIWindowInfo info:
                Buttons(info.gameObject, info.BtnValidate);
                break;
            case UIWindowCredits credits:
                Buttons(credits.gameObject, credits.BtnClose);
                break;
        }
    }

    /// <summary>A child button for each handler, named for it.</summary>
    static void Buttons(GameObject parent, params UnityAction[] handlers)
    {
        foreach (var handler in handlers) Button(Blank.Child(parent, handler.Method.Name), handler);
    }

    static void Button(GameObject go, UnityAction handler) => go.AddComponent<Button>().onClick.AddListener(handler);

    /// <summary>The game's green button in the window's field of that name (its Button comes with it).</summary>
    static void GameButton(UIWindow window, string field, UnityAction handler)
    {
        var button = Blank.Child(window.gameObject, field).AddComponent<UIButtonGreen>();
        Blank.Fill(button, button.gameObject);
        button.Button.onClick.AddListener(handler);
        Blank.Set(window, field, button);
    }
}
