/*
 * Handles a standalone "new save" button: it calls onNewSave and then rebuilds the owning save
 * window's list. Initialize must run first, because window is dereferenced without a null check.
 */
using I2.Loc;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Mechanicus.UI.Window
{
    public class UIWindowSaveGameItemNew : MonoBehaviour
    {
        private UIWindowManager windowManager;
        private UIWindowSaveGame window;

        private Action onNewSave;

        public void Initialize(UIWindowManager windowManager, UIWindowSaveGame window, Action onNewSave)
        {
            this.windowManager = windowManager;
            this.window = window;
            this.onNewSave = onNewSave;
        }

        public void BtnNewSave()
        {
            if (onNewSave != null)
            {
                onNewSave();
            }
            // The list is refreshed even when onNewSave is null.
            window.Refresh();
        }
    }
}
