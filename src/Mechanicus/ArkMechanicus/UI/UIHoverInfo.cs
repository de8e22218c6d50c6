/*
 * Shows a localized hover message through a HUDTextInfo while the pointer is over this element and
 * hides it when the pointer leaves. Initialization and both pointer handlers do nothing when no
 * HUDTextInfo is assigned.
 */
using ZenveVik.Interfaces.Triggers;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIHoverInfo : MonoBehaviour, IInitializable, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField]
        private HUDTextInfo txtInfo;
        [SerializeField]
        [I2LocTermsPopup]
        private string textHover;

        void IInitializable.Initialize()
        {
            if (txtInfo == null) return;

            txtInfo.Initialize();
        }

        void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
        {
            if (txtInfo == null) return;
            // The term in textHover is translated and formatted on each pointer entry, so the
            // message follows the current language, and it is drawn in white.
            txtInfo.SetLine1(I2LocalizationManager.TranslateAndFormat(textHover), Color.white);
            txtInfo.ShowLine1();
        }

        void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
        {
            if (txtInfo == null) return;
            txtInfo.ForceHide();
        }
    }
}
