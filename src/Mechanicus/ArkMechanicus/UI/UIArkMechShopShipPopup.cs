/*
 * Popup that buys the ship skill held by a clicked skill button. Show stores the button and shows
 * the skill's description; confirming saves the skill, disables Buy, then after a tenth of a
 * second raises onSkillBought and hides. Show must come first, since Buy reads the stored button.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechShopShipPopup : MonoBehaviour, IUIElement
    {
        public GameObject containerGameObject;
        public Text textCostBlackstone;
        public UIButtonGreen buttonBuy;
        public Text description;

        [FMODUnity.EventRef]
        [Sirenix.OdinInspector.DrawWithUnity]
        [SerializeField] private string buttonBuyEvent;
        private UIArkMechShopShipSkillButton shipSkillButton;
        /// <summary>
        /// Raised after each purchase, just before the popup hides.
        /// </summary>
        public System.Action onSkillBought;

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

        public void Show(UIArkMechShopShipSkillButton shipSkillButton)
        {
            this.shipSkillButton = shipSkillButton;
            containerGameObject.gameObject.SetActive(true);
            buttonBuy.Enable(CanUnlock());
            description.text = shipSkillButton.shipSkill.GetDescription();

        }

        /// <summary>
        /// Returns true unconditionally, so Buy is enabled on every Show.
        /// </summary>
        public bool CanUnlock()
        {
            return true;
        }

        private void Buy()
        {
            SaveManager.Get().dataArk.tech.AddShipSkill(shipSkillButton.shipSkill);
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
            // A short scaled-time delay keeps the disabled button visible for a moment before
            // listeners run.
            yield return new WaitForSeconds(0.1f);

            if (onSkillBought != null)
            {
                onSkillBought.Invoke();
            }

            Hide();
        }

        public void OnClickBtnCancel()
        {
            Hide();
        }
    }
}
