/*
 * Navigation button that draws four looks (normal, highlighted, pressed, selected) by tinting its
 * label and a child "Rollover" image, and reports clicks through a static event. Pointer handlers
 * only change the look, and they return early while UIArkMechanicus.IsLocked is set. The selected
 * flag changes only through Select and UnSelect. It blocks the normal, hover and press looks, so a
 * selected button keeps its selected tint. A click plays sounds and raises
 * OnArkMechNavButtonPressed with this button as the argument.
 */
using System;
using BehaviorDesigner.Runtime.Tasks;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    [RequireComponent(typeof(Button))]
    public class UIArkMechNavButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler,
        IPointerUpHandler, IPointerClickHandler
    {
        /// <summary>
        /// Decides which window the navigation bar opens for this button.
        /// </summary>
        public UIArkMechNav.NAV_SECTOR navSector;
        private Image btnImageRollover;
        private TextMeshProUGUI btnLabel;

        public bool IsSelected { get; private set; }

        private void Awake()
        {
            // Needs a direct child named "Rollover" carrying an Image; Find returns null otherwise
            // and this line throws.
            btnImageRollover = transform.Find("Rollover").GetComponent<Image>();
            btnLabel = GetComponentInChildren<TextMeshProUGUI>();
            // Every button starts in the normal, unselected look.
            UnSelect();
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        public void Select()
        {
            IsSelected = true;
            SetStateSelected();
        }

        public void UnSelect()
        {
            IsSelected = false;
            SetStateNormal();
        }

        private void SetStateNormal()
        {
            // The normal look is skipped for a selected button, so pointer exit or release leaves
            // the selected tint in place.
            if (IsSelected)
            {
                return;
            }

            btnLabel.color = Color.white;
            btnImageRollover.gameObject.SetActive(false);
        }

        private void SetStateHighlighted()
        {
            if (IsSelected)
            {
                return;
            }

            btnLabel.color = Color.black;
            btnImageRollover.gameObject.SetActive(true);
            // Rollover alpha tells the states apart: 128/255 for highlighted, 64/255 for selected,
            // 32/255 for pressed.
            btnImageRollover.color = new Color(1f, 1f, 1f, 128f/255f);
        }

        private void SetStatePressed()
        {
            if (IsSelected)
            {
                return;
            }

            btnLabel.color = Color.white;
            btnImageRollover.gameObject.SetActive(true);
            btnImageRollover.color = new Color(1f, 1f, 1f, 32f/255f);
        }

        private void SetStateSelected()
        {
            // Draws only when the flag is already set, which Select guarantees by setting it
            // first.
            if (!IsSelected)
            {
                return;
            }

            btnLabel.color = Color.white;
            btnImageRollover.gameObject.SetActive(true);
            btnImageRollover.color = new Color(1f, 1f, 1f, 64f/255f);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }
            // No hover sound or highlight on the button that is already selected.
            if (IsSelected)
            {
                return;
            }
            gameObject.SafePlayOneShotAttached("event:/UI/M_UI_SFX_ArkMechanicus_MenuRollover");
            SetStateHighlighted();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }
            SetStateNormal();
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }
            SetStatePressed();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }
            SetStateNormal();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

            gameObject.SafePlayOneShotAttached("event:/UI/M_UI_HUB_Gros_Boutons");

            // The shop button plays an extra sound on top of the generic click sound.
            if (navSector == UIArkMechNav.NAV_SECTOR.SHOP)
            {
                gameObject.SafePlayOneShotAttached("event:/UI/UI_HUB/M_UI_apparition_Storage_Shop_et_Custo");
            }

            // Raised even when this button is already selected, so the navigation bar displays the
            // same window again.
            DispatchArkMechNavButtonPressed();
        }

        //--EVENT(S)--//
        public static event Action<UIArkMechNavButton> OnArkMechNavButtonPressed;

        /// <summary>
        /// The null check avoids an exception when nobody is subscribed, for example while the
        /// navigation bar is disabled.
        /// </summary>
        public void DispatchArkMechNavButtonPressed()
        {
            if (OnArkMechNavButtonPressed != null)
            {
                OnArkMechNavButtonPressed(this);
            }
        }
    }
}
