/*
 * Lists the saves from SaveManager as rows for loading, newest first, or shows a placeholder when
 * there are none. Setup stores the window manager and callbacks, and must run before the window
 * opens, because Refresh hands both to every row it creates. Loading itself is left to the caller,
 * since each row calls the onLoad callback directly.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Mechanicus.UI.Window
{
    public class UIWindowLoadGame : UIWindow
    {
        private UIWindowManager windowManager;

        [SerializeField]
        private UIWindowLoadGameItem prefabSaveStateItem;

        [SerializeField]
        private GameObject prefabSaveStateNone;

        [SerializeField]
        private Transform containerItems;

        private Action onClose;
        private Action<SaveState> onLoad;

        public void Setup(UIWindowManager windowManager, Action onClose, Action<SaveState> onLoad)
        {
            this.windowManager = windowManager;
            this.onClose = onClose;
            this.onLoad = onLoad;
        }

        protected override void BeforeOpen()
        {
            Refresh();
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

        public void Refresh()
        {
            // Unity's Destroy is deferred to the end of the frame, so old rows may still be
            // children while the new rows are added below them.
            foreach (Transform child in containerItems)
            {
                Destroy(child.gameObject);
            }

            bool isThereSaves = false;
            // OrderByDescending on dateUpdated puts the most recently updated save at the top of
            // the list.
            foreach (SaveState saveState in SaveManager.GetAllSaveStates().OrderByDescending(e => e.data.dateUpdated))
            {
                UIWindowLoadGameItem instance = Instantiate(prefabSaveStateItem, containerItems);
                instance.Initialize(windowManager, this, saveState, onLoad);
                isThereSaves = true;
            }

            // The flag stays false only when the enumeration yielded nothing, so the placeholder
            // and the save rows are never shown together.
            if (!isThereSaves)
            {
                Instantiate(prefabSaveStateNone, containerItems);
            }
        }

        public void BtnClose()
        {
            // Does not close the window itself; closing depends entirely on what the caller passed
            // as onClose.
            if (onClose != null)
            {
                onClose();
            }
        }
    }
}
