/*
 * Handles the pause menu shown while in a dungeon or battle. It has the plain pause menu's
 * navigation plus skip-tutorial, back-to-ship and skip-battle buttons. Each time the menu opens,
 * BeforeOpen shows or hides those buttons from BattleManager and DungeonManager.mission. Actions
 * that leave the menu close it, run onClose, and then dispatch an InputEvents signal for game
 * logic to handle. The static isDisplayed flag lets other code check whether the menu is up.
 */
using I2.Loc;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.UI.Window
{
    public class UIWindowMenuPauseDungeon : UIWindow
    {
        /// <summary>
        /// Static, so one flag is shared by every instance. It is set in AfterOpen and cleared in
        /// AfterClose, which means it stays false while the open transition runs.
        /// </summary>
        public static bool isDisplayed;

        /// <summary>
        /// btnSkipTutorial and btnBackShip are used without null checks, while btnSkipBattle is
        /// null-checked everywhere and may be left unassigned.
        /// </summary>
        [SerializeField]
        private UIButton btnSkipTutorial;

        [SerializeField]
        private UIButton btnBackShip;

        [SerializeField]
        private UIButton btnSkipBattle;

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
            // Every context button is hidden first, then the checks below switch buttons back on.
            // Because later checks override earlier ones, the order of these steps decides the
            // result.
            btnSkipTutorial.gameObject.SetActive(false);
            btnBackShip.gameObject.SetActive(false);

            if(btnSkipBattle != null)
                btnSkipBattle.gameObject.SetActive(false);
                
            if(BattleManager.InBattle() && btnSkipBattle != null)
                btnSkipBattle.gameObject.SetActive(true);

            // A tutorial mission shows only skip-tutorial and leaves back-to-ship hidden.
            // Otherwise back-to-ship is shown and enabled outside battle, and hidden and disabled
            // in battle.
            if(DungeonManager.mission != null && DungeonManager.mission.isTutorial)
            {
                btnSkipTutorial.gameObject.SetActive(true);
            }
            else
            {
                if(!BattleManager.InBattle())
                {
                    btnBackShip.gameObject.SetActive(true);
                    btnBackShip.Enable(true);
                }
                else
                {
                    btnBackShip.gameObject.SetActive(false);
                    btnBackShip.Enable(false);
                }
            }

            // Applied last, so it wins over the checks above. For example, with a non-tutorial
            // mission, outside battle and cantEvacuate set, the button is turned on by the branch
            // above and then hidden here.
            if(DungeonManager.mission != null && DungeonManager.mission.cantEvacuate)
            {
                btnBackShip.gameObject.SetActive(false);
            }


        }

        protected override void AfterOpen()
        {
            isDisplayed = true;
        }

        protected override IEnumerator BeforeClose()
        {
            yield break;
        }

        protected override void AfterClose()
        {
            isDisplayed = false;
        }

        /**********************************************************************
         * CALLBACK
        **********************************************************************/

        public void BtnBackGame()
        {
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

        public void BtnSkipTutorial()
        {
            UIWindowWarning window = windowManager.Open<UIWindowWarning>();
            window.Setup(ScriptLocalization.Game.WindowWarningSkipTutorialTitle, ScriptLocalization.Game.WindowWarningSkipTutorialMsg, () =>
            {
                windowManager.Open(this);
            }, () => {

                // The menu closes and onClose runs before the event is dispatched, so handlers of
                // OnBtnSkipTutorial run with the pause menu already gone. BtnBackShip uses the
                // same order.
                windowManager.Close();
                if(onClose != null)
                {
                    onClose();
                }

                InputEvents.OnBtnSkipTutorial.Dispatch();
            });
        }

        public void BtnBackShip()
        {
            UIWindowWarning window = windowManager.Open<UIWindowWarning>();
            window.Setup(ScriptLocalization.Game.WindowWarningBackShipTitle, ScriptLocalization.Game.WindowWarningBackShipMsg, () =>
            {
                windowManager.Open(this);
            }, () => {

                windowManager.Close();
                if(onClose != null)
                {
                    onClose();
                }

                InputEvents.OnBtnMissionCancel.Dispatch();
            });
        }

        public void BtnBackMainMenu()
        {
            UIWindowWarning window = windowManager.Open<UIWindowWarning>();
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
                Application.Quit();
            });
        }

        public void BtnSkipBattle()
        {
            // Unlike the other leaving actions, skipping a battle asks for no confirmation.
            windowManager.Close();
            if (onClose != null)
            {
                onClose();
            }

            InputEvents.OnBtnSkipBattle.Dispatch();
        }
    }
}
