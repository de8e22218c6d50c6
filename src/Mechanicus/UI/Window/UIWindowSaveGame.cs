/*
 * Runs the save window: it lists existing saves newest first, each row able to overwrite its save,
 * and offers a popup for a new named save. The new name goes from the input field's end-edit and
 * submit listeners into newSaveName. NewSave then writes it into SaveManager's current data before
 * calling onNewSave. Replacing copies the old save's name into the current data before calling
 * onReplaceSave, so the overwritten save keeps its name. Both paths rebuild the list afterwards.
 */
using I2.Loc;
using Mechanicus.Saves;
using System;
using System.Collections;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.UI.Window
{
    public class UIWindowSaveGame : UIWindow
    {
        private UIWindowManager windowManager;

        [SerializeField]
        private UIWindowSaveGameItem prefabSaveStateItem;

        [SerializeField]
        private Transform containerItems;

        public TMP_InputField saveStateNameInputField;

        private Action onClose;
        private Action<SaveState> onReplaceSave;
        private Action onNewSave;

        public UIPanel newSavePanel;
        private string newSaveName;

        /// <summary>
        /// Static and shared, true from BeforeOpen until AfterClose.
        /// </summary>
        public static bool isDisplayed;

        public void Setup(UIWindowManager windowManager, Action onClose, Action<SaveState> onReplaceSave, Action onNewSave)
        {
            this.windowManager = windowManager;
            this.onClose = onClose;
            this.onReplaceSave = onReplaceSave;
            this.onNewSave = onNewSave;
        }

        protected override void BeforeOpen()
        {
            isDisplayed = true;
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
            isDisplayed = false;
        }

        public void Refresh()
        {
            foreach (Transform child in containerItems)
            {
                Destroy(child.gameObject);
            }

            // Refresh clears newSaveName and re-registers both listeners each time. Because
            // RemoveAllListeners runs first, repeated refreshes do not pile up duplicate
            // SaveStateNameChanged calls. It removes only listeners added from code, not those set
            // in the inspector.
            newSaveName = string.Empty;
            saveStateNameInputField.onEndEdit.RemoveAllListeners();
            saveStateNameInputField.onEndEdit.AddListener(SaveStateNameChanged);
            saveStateNameInputField.onSubmit.RemoveAllListeners();
            saveStateNameInputField.onSubmit.AddListener(SaveStateNameChanged);

            // Each row receives ReplaceSave rather than onReplaceSave, so the name-copy and
            // refresh steps happen around the caller's callback.
            foreach (SaveState saveState in SaveManager.GetAllSaveStates().OrderByDescending(e => e.data.dateUpdated))
            {
                UIWindowSaveGameItem instance = Instantiate(prefabSaveStateItem, containerItems);
                instance.Initialize(windowManager, this, saveState, ReplaceSave);
            }
        }

        void SaveStateNameChanged(string newName)
        {
            newSaveName = newName;
        }

        public void BtnClose()
        {
            if (onClose != null)
            {
                onClose();
            }
        }

        public void OpenNewSavePopup()
        {
            newSavePanel.Open();

            // The default name comes from SaveManager's current state and is written to the field,
            // not to newSaveName.
            saveStateNameInputField.text = SaveManager.Get().GetDefaultName();
        }

        public void NewSave()
        {
            // The name is stored before onNewSave, so whatever the callback writes uses it.
            SaveManager.Get().data.saveStateName = newSaveName;
            if (onNewSave != null)
            {
                onNewSave();
            }
            Refresh();
        }

        void ReplaceSave(SaveState saveState)
        {
            // Reusing the replaced save's name means overwriting leaves the save's displayed name
            // unchanged.
            SaveManager.Get().data.saveStateName = saveState.data.saveStateName;
            if (onReplaceSave != null)
            {
                onReplaceSave(saveState);
            }
            Refresh();
        }
    }
}
