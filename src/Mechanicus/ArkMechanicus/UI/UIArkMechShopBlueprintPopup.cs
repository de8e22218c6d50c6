/*
 * Shows a purchase popup for one blueprint and, on confirmation, unlocks it and pays its cost.
 * Show copies the clicked widget's blueprint into a local preview widget and the equipment panel,
 * and enables Buy only when CanUnlock passes. Show must run before a buy, since Buy reads the
 * blueprint and widget it stores. After buying, the clicked widget refreshes at once, while the
 * preview refreshes, Buy is disabled and the popup hides one second later.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Config;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using ZenveVik.I2Localization;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.ArkMechanicus.Libraries;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechShopBlueprintPopup : MonoBehaviour, IUIElement
    {
        /// <summary>
        /// Widget the popup was opened from; it is refreshed after a purchase so the shop list
        /// shows the new state.
        /// </summary>
        private UIBlueprint uiBlueprintRef;

        public GameObject containerGameObject;
        public UIEquipmentInfos equipmentInfos;
        public UIBlueprint uiBlueprint;

        public Text textCostBlackstone;

        private Blueprint blueprint;

        public UIButtonGreen buttonBuy;

        [FMODUnity.EventRef]
        [Sirenix.OdinInspector.DrawWithUnity]
        [SerializeField] private string buttonBuyEvent;

        private void Start()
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

        public void Show(UIBlueprint uiBlueprintRef)
        {
            this.uiBlueprintRef = uiBlueprintRef;
            containerGameObject.gameObject.SetActive(true);
            uiBlueprint.Initialize(uiBlueprintRef.Blueprint);
            uiBlueprint.silent = true;
            blueprint = uiBlueprintRef.Blueprint;

            if (equipmentInfos == null)
            {
                // Built from the UILibrary prefab only on the first Show when none is assigned in
                // the Inspector; later calls reuse it.
                equipmentInfos = Instantiate(AssetLibrary.Get<UILibrary>().prEquipmentInfos);
                equipmentInfos.Init(transform);
            }

            equipmentInfos.Show(blueprint.GetEquipment(), null, blueprint.cost, false);

            textCostBlackstone.text = blueprint.cost.ToString();
            buttonBuy.Enable(CanUnlock(blueprint));
        }

        /// <summary>
        /// Checks run in order: not already owned, prerequisite (if any) owned, then enough
        /// resource. Example: a cost of 50 with 40 owned returns false.
        /// </summary>
        public bool CanUnlock(Blueprint blueprint)
        {
            if (blueprint.IsUnlocked())
            {
                return false;
            }

            if (blueprint.requireBlueprint != null &&
                !blueprint.requireBlueprint.IsUnlocked())
            {
                return false;
            }

            if (ArkMechanicusConfig.ResourceDataOwned < blueprint.cost)
            {
                return false;
            }

            return true;
        }


        private void Buy()
        {
            SaveManager.Get().dataArk.tech.UnlockBlueprint(blueprint);

            // The cost comes off the same shared resource counter that CanUnlock compares against.
            ArkMechanicusConfig.ResourceDataOwned -= blueprint.cost;

            uiBlueprintRef.Refresh();
        }

        public void OnClickBtnBuy()
        {
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, buttonBuyEvent);
            Buy();
            StartCoroutine(CompleteBuy());
        }


        IEnumerator CompleteBuy()
        {
            uiBlueprint.Refresh();
            buttonBuy.Enable(false);
            // This is a scaled-time wait, so the purchased state stays visible for a second before
            // the popup closes.
            yield return new WaitForSeconds(1);

            Hide();
        }

        public void OnClickBtnCancel()
        {
            Hide();
        }
    }
}
