/*
 * Drives the back button's look from pointer events and broadcasts a static event when it is
 * clicked. Each pointer handler returns early while UIArkMechanicus.IsLocked is true; otherwise it
 * calls one of three state setters, which swap the background sprite and tint the icon. The
 * setters do nothing while IsSelected is true, so the current look stays as it is until UnSelect
 * clears the flag. A click first restores the normal look and then raises
 * OnArkMechBackButtonPressed.
 */
using Mechanicus.Saves;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    [RequireComponent(typeof(Button))]
    public class UIArkMechBackButton : MonoBehaviour,
        IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerClickHandler
    {
        #region Events
        /// <summary>
        /// Static, so one subscription hears every back button instance; it is raised only through
        /// DispatchArkMechBackButtonPressed.
        /// </summary>
        public static event Action OnArkMechBackButtonPressed;
        #endregion

        #region Public Property
        /// <summary>
        /// While true, every SetState method returns without touching the visuals; the private
        /// setter means only this class can change it.
        /// </summary>
        public bool IsSelected { get; private set; }
        public Image imgBG;
        public Image imgIcon;
        public Sprite sprBGNormal;
        public Sprite sprBGHighlighted;
        public Sprite sprBGDisabled;
        #endregion

        #region UnityMessage
        private void Awake()
        {
            IsSelected = false;
            SetStateNormal();
        }
        #endregion

        #region Public Action
        public void UnSelect()
        {
            IsSelected = false;
            SetStateNormal();
        }
        private void SetStateNormal()
        {
            if (IsSelected) { return; }
            imgBG.sprite = sprBGNormal;
            imgIcon.color = Color.white;
        }
        private void SetStateHighlighted()
        {
            if (IsSelected) { return; }
            imgBG.sprite = sprBGHighlighted;
            // Each channel is a byte value divided by 255 to fit Unity's 0–1 color range.
            imgIcon.color = new Color(0x06 / (float)0xff, 0x22 / (float)0xff, 0x1C / (float)0xff);
        }
        private void SetStatePressed()
        {
            if (IsSelected) { return; }
            imgBG.sprite = sprBGHighlighted;
            // Same tint as the highlighted state, but the Vector4 multiplies alpha by 0.25, so the
            // pressed icon shows at a quarter opacity.
            imgIcon.color = new Color(0x06 / (float)0xff, 0x22 / (float)0xff, 0x1C / (float)0xff) * new Vector4(1, 1, 1, 0.25f);
        }
        #endregion

        #region Interface
        public void OnPointerEnter(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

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

            // Releasing the pointer returns to the normal look even if the pointer is still over
            // the button.
            SetStateNormal();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

            // The look is reset before listeners run, so it is already normal whatever they do in
            // response.
            SetStateNormal();
            DispatchArkMechBackButtonPressed();
        }
        #endregion

        #region Public Function
        /// <summary>
        /// Public, so other code can raise the same event without a pointer click; the null check
        /// skips the call when nothing is subscribed.
        /// </summary>
        public void DispatchArkMechBackButtonPressed()
        {
            if (OnArkMechBackButtonPressed != null)
            {
                OnArkMechBackButtonPressed();
            }
        }
        #endregion
    }
}
