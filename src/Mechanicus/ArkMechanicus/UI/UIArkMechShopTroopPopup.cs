/*
 * Popup that unlocks a troop from a tech tree entry. Show stores the entry, enables Buy from
 * CanUnlock and fills the info panel from a fresh EntityData built from the troop's data.
 * Confirming records the unlock in the save, disables Buy, then after one second raises
 * onTroopBought and hides.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Config;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using ZenveVik.I2Localization;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mechanicus.ArkMechanicus.Entities;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechShopTroopPopup : MonoBehaviour, IUIElement
    {
        public GameObject containerGameObject;
        public Text textCostBlackstone;
        public UIButtonGreen buttonBuy;
        [FMODUnity.EventRef]
        [Sirenix.OdinInspector.DrawWithUnity]
        [SerializeField] private string buttonBuyEvent;
        /// <summary>
        /// Entry passed to the last Show; CanUnlock and Buy both read its blueprint, so they need
        /// Show first.
        /// </summary>
        UIArkMechTechTreeTroop troop;

        public System.Action onTroopBought;

        public UIArkMechTroopInfo info;

        void Start()
        {
        }

        public void Initialize()
        {
            Hide();
        }

        public void Hide()
        {
            containerGameObject.SetActive(false);
        }

        public void Show(UIArkMechTechTreeTroop troop)
        {
            this.troop = troop;
            containerGameObject.gameObject.SetActive(true);

            buttonBuy.Enable(CanUnlock());

            EntityControllableDataBase troopData = troop.troopBlueprint.troop;

            // With no troop data, the info panel keeps whatever the previous Show put there.
            if (troopData != null)
            {
                EntityData data = EntityData.Create(troopData);

                info.Populate(data);
            }
        }

        /// <summary>
        /// Refuses a troop that is already in the team's unlocked set, or whose tier the team data
        /// reports as not yet unlockable; the logs only trace which check failed.
        /// </summary>
        public bool CanUnlock()
        {
            var team = SaveManager.Get().dataArk.team;

            if (team.IsTroopUnlocked(troop.troopBlueprint))
            {
                Debug.Log("Troop already unlocked");
                return false;
            }

            if (!team.IsTroopTierUnlockable(troop.troopBlueprint))
            {
                Debug.Log("Troop unlockable");
                return false;
            }

            return true;
        }

        private void Buy()
        {
            SaveManager.Get().dataArk.team.UnlockedTroop(troop.troopBlueprint);
        }

        public void OnClickBtnBuy()
        {
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, buttonBuyEvent);
            Buy();
            StartCoroutine(CompleteBuy());
        }

        IEnumerator CompleteBuy()
        {
            buttonBuy.Enable(false);
            // Listeners run after the one-second pause, by which time the save already holds the
            // unlock.
            yield return new WaitForSeconds(1);

            if (onTroopBought != null)
            {
                onTroopBought.Invoke();
            }

            Hide();
        }

        public void OnClickBtnCancel()
        {
            Hide();
        }
    }
}
