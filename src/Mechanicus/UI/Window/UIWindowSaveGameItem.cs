/*
 * Fills one row of the save list from a SaveState and handles overwriting or deleting that save.
 * Initialize sets the background colour by save type and the three text lines. It picks the
 * screenshot the same way as the load row and shows the overwrite button only for non-autosaves.
 * Overwrite and delete both ask for confirmation through UIWindowWarning. A confirmed overwrite
 * calls the window's ReplaceSave, then shows a UIWindowInfo whose dismissal reopens the save
 * window.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Mechanicus.UI.Window
{
    public class UIWindowSaveGameItem : MonoBehaviour
    {
        private UIWindowManager windowManager;
        private UIWindowSaveGame window;

        [SerializeField]
        private UnityEngine.UI.Image imgBg;

        [SerializeField]
        private UnityEngine.UI.Image imgScreenshot;

        [SerializeField]
        private TextMeshProUGUI txtLine1;
        [SerializeField]
        private TextMeshProUGUI txtLine2;
        [SerializeField]
        private TextMeshProUGUI txtLine3;

        /// <summary>
        /// This button is hidden for autosaves, so only manual saves can be overwritten from the
        /// list, while delete stays available for both kinds.
        /// </summary>
        [SerializeField]
        private GameObject btnSave;

        /// <summary>
        /// These colours are the same as in the load row: black for autosaves and dark green (30,
        /// 68, 32 out of 255) for manual saves.
        /// </summary>
        private static Color colorAutoSave = new Color(0, 0, 0, 1);
        private static Color colorSave = new Color(30f / 255f, 68f / 255f, 32f / 255f, 1);

        private SaveState saveState;
        private Action<SaveState> onReplaceSave;

        public void Initialize(UIWindowManager windowManager, UIWindowSaveGame window, SaveState saveState, Action<SaveState> onReplaceSave)
        {
            this.windowManager = windowManager;
            this.window = window;
            this.saveState = saveState;
            this.onReplaceSave = onReplaceSave;

            // Both branches set btnSave explicitly.
            if (saveState.data.type == SaveState.Data.TYPE.AUTOSAVE)
            {
                imgBg.color = colorAutoSave;
                btnSave.SetActive(false);
            }
            else
            {
                imgBg.color = colorSave;
                btnSave.SetActive(true);
            }

            txtLine1.text = saveState.GetLine1();
            txtLine2.text = saveState.GetLine2();
            txtLine3.text = saveState.GetLine3();

            // Battle saves map their sector to a screenshot, and unknown sectors use the hub
            // picture. Dungeon saves use the exploration picture, and every other state uses the
            // hub picture.
            if(saveState.IsState(SaveState.Data.STATE.BATTLE))
            {
                switch(saveState.data.sector)
                {
                    case Room.TILESET.EKROPIS: imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveEkropisScreenshot; break;
                    case Room.TILESET.AGROLEKH: imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveAgrolekhScreenshot; break;
                    case Room.TILESET.UBJAO: imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveUbjaoScreenshot; break;
                    case Room.TILESET.MHELOB: imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveMhelobScreenshot; break;
                    case Room.TILESET.NEFTUSK: imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveNeftuskScreenshot; break;
                    case Room.TILESET.SZAREGON: imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveSzaregonScreenshot; break;
                    default: imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveHubScreenshot; break;
                }
            }
            else if(saveState.IsState(SaveState.Data.STATE.DUNGEON))
            {
                imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveExplorationScreenshot;
            }
            else
            {
                imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveHubScreenshot;
            }
        }

        public void BtnSave()
        {
            UIWindowWarning window = windowManager.Open<UIWindowWarning>();
            window.Setup(ScriptLocalization.Game.WindowWarningReplaceSaveTitle, ScriptLocalization.Game.WindowWarningReplaceSaveMsg, () =>
            {
                // Cancelling reopens the save window, whose BeforeOpen refreshes the list.
                windowManager.Open<UIWindowSaveGame>();
            }, () => {
                if(onReplaceSave != null)
                {
                    // This is UIWindowSaveGame.ReplaceSave. It copies this save's name into the
                    // current data, calls the caller's replace callback, and rebuilds the list,
                    // which schedules this row for destruction. The remaining code uses only the
                    // windowManager reference already held.
                    onReplaceSave(saveState);
                }

                // The info window replaces the current one, and its dismiss action returns to a
                // freshly refreshed save list.
                UIWindowInfo windowInfo = windowManager.Open<UIWindowInfo>();
                windowInfo.Setup(ScriptLocalization.Game.WindowPauseSave, ScriptLocalization.Game.WindowInfoSaveCompleted, () => {
                    windowManager.Open<UIWindowSaveGame>();
                });
            });
        }

        public void BtnDelete()
        {
            UIWindowWarning window = windowManager.Open<UIWindowWarning>();
            window.Setup(ScriptLocalization.Game.WindowWarningDeleteSaveTitle, ScriptLocalization.Game.WindowWarningDeleteSaveMsg, () =>
            {
                windowManager.Open<UIWindowSaveGame>();
            }, () => {
                // The delete goes through SaveManager first, so reopening the save window (which
                // refreshes in BeforeOpen) lists the remaining saves only.
                SaveManager.Delete(saveState);
                windowManager.Open<UIWindowSaveGame>();
            });
        }
    }
}
