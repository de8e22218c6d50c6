/*
 * Fills one row of the load list from a SaveState and handles that row's load and delete buttons.
 * Initialize sets the background colour from the save type, copies the three text lines from the
 * save, and picks a screenshot sprite from MechanicusLibrary based on the save's state and sector.
 * Load forwards the save to the callback supplied by UIWindowLoadGame. Delete asks for
 * confirmation through UIWindowWarning, and both answers then reopen the load window.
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
    public class UIWindowLoadGameItem : MonoBehaviour
    {
        private UIWindowManager windowManager;
        private UIWindowLoadGame window;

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
        /// Autosaves get an opaque black background, and manual saves get a dark green one (30, 68,
        /// 32 out of 255).
        /// </summary>
        private static Color colorAutoSave = new Color(0, 0, 0, 1);
        private static Color colorSave = new Color(30f / 255f, 68f / 255f, 32f / 255f, 1);

        private SaveState saveState;
        private Action<SaveState> onLoad;
        /// <summary>
        /// Set on the first click and never reset here, so each row instance fires onLoad at most
        /// once. A row built later by Refresh starts with the flag cleared again.
        /// </summary>
        private bool isLoading;

        public void Initialize(UIWindowManager windowManager, UIWindowLoadGame window, SaveState saveState, Action<SaveState> onLoad)
        {
            this.windowManager = windowManager;
            this.window = window;
            this.saveState = saveState;
            this.onLoad = onLoad;

            if (saveState.data.type == SaveState.Data.TYPE.AUTOSAVE)
            {
                imgBg.color = colorAutoSave;
            }
            else
            {
                imgBg.color = colorSave;
            }

            txtLine1.text = saveState.GetLine1();
            txtLine2.text = saveState.GetLine2();
            txtLine3.text = saveState.GetLine3();

            // Battle saves show a screenshot of their sector, and a sector not listed falls
            // through to the hub picture. Dungeon saves show the exploration picture, and every
            // other state shows the hub picture.
            if (saveState.IsState(SaveState.Data.STATE.BATTLE))
            {
                switch (saveState.data.sector)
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
            else if (saveState.IsState(SaveState.Data.STATE.DUNGEON))
            {
                imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveExplorationScreenshot;
            }
            else
            {
                imgScreenshot.sprite = AssetLibrary.Get<MechanicusLibrary>().saveHubScreenshot;
            }
        }

        public void BtnLoad()
        {
            if (isLoading)
            {
                return;
            }
            // The flag is set before the null check, so a click with no callback still locks the
            // row.
            isLoading = true;
            if (onLoad != null)
            {
                onLoad(saveState);
            }
        }

        public void BtnDelete()
        {
            // Opening the warning replaces this window. Cancel and confirm both reopen
            // UIWindowLoadGame, whose BeforeOpen rebuilds the list from SaveManager, so a deleted
            // save no longer appears.
            UIWindowWarning window = windowManager.Open<UIWindowWarning>();
            window.Setup(ScriptLocalization.Game.WindowWarningDeleteSaveTitle, ScriptLocalization.Game.WindowWarningDeleteSaveMsg, () =>
            {
                windowManager.Open<UIWindowLoadGame>();
            }, () => {
                SaveManager.Delete(saveState);
                windowManager.Open<UIWindowLoadGame>();
            });
        }
    }
}
