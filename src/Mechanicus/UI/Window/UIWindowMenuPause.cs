/*
 * Handles the pause menu's buttons outside the dungeon: resume, save, load, settings, return to
 * the main menu and quit to desktop. Navigation buttons ask the window manager to open another
 * window. Leaving actions go through UIWindowWarning first. Cancelling a warning reopens this same
 * instance, so the callbacks stored by Setup are kept.
 */
using I2.Loc;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using System;
using System.Collections;
using UnityEngine;

namespace Mechanicus.UI.Window
{
    public class UIWindowMenuPause : UIWindow
    {
        private UIWindowManager windowManager;
        private Action onClose;
        private Action onBackMainMenu;

        public void Setup(UIWindowManager windowManager, Action onClose, Action onBackMainMenu)
        {
            this.windowManager = windowManager;
            this.onClose = onClose;
            this.onBackMainMenu = onBackMainMenu;
        }

        protected override void BeforeOpen()
        {
        }

        protected override void AfterOpen()
        {
        }

        protected override IEnumerator BeforeClose()
        {
            yield break;
        }

        protected override void AfterClose()
        {
        }

        /**********************************************************************
         * CALLBACK
        **********************************************************************/

        public void BtnBackGame()
        {
            // The manager closes the menu before onClose runs, so the callback sees the menu
            // already gone.
            windowManager.Close();
            if (onClose != null)
            {
                onClose();
            }
        }

        public void BtnSaveGame()
        {
            windowManager.Open<UIWindowSaveGame>();
        }

        public void BtnLoadGame()
        {
            windowManager.Open<UIWindowLoadGame>();
        }

        public void BtnSettings()
        {
            windowManager.Open<UIWindowSettings>();
        }

        public void BtnBackMainMenu()
        {
            UIWindowWarning window = windowManager.Open<UIWindowWarning>();
            // The confirm action is the onBackMainMenu delegate exactly as Setup received it.
            window.Setup(ScriptLocalization.Game.WindowWarningBackMainMenuTitle, ScriptLocalization.Game.WindowWarningSaveLostMsg, () =>
            {
                windowManager.Open(this);
            }, onBackMainMenu);
        }

        public void BtnBackDesktop()
        {
            UIWindowWarning window = windowManager.Open<UIWindowWarning>();
            window.Setup(ScriptLocalization.Game.WindowWarningBackDesktopTitle, ScriptLocalization.Game.WindowWarningSaveLostMsg, () =>
            {
                windowManager.Open(this);
            }, () =>
            {
                // Application.Quit has no effect inside the Unity editor, only in a built player.
                Application.Quit();
            });
        }
    }
}
