/*
 * Shows a mission's localized name on a Unity button and swaps the background sprite and label
 * colour as the pointer hovers, presses and releases. A click raises a static event with this
 * button. Select pins the highlighted look: the normal, hover and pressed helpers return early
 * while IsSelected is true, so only UnSelect can bring the normal look back. Every pointer handler
 * does nothing while UIArkMechanicus.IsLocked is true.
 */
using I2.Loc;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Missions;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    [RequireComponent(typeof(Button))]
    public class UIArkMechMissionButton : MonoBehaviour,
        IPointerClickHandler,
        IPointerEnterHandler,
        IPointerExitHandler,
        IPointerDownHandler,
        IPointerUpHandler
    {
        public Image imgBG;
        public Text txtLabel;

        public Sprite sprBGNormal;
        public Sprite sprBGHighlighted;
        public Sprite sprBGDisabled;

        /// <summary>
        /// True between Select and UnSelect. While it is set, pointer movement cannot change the
        /// selected look.
        /// </summary>
        public bool IsSelected { get; private set; }
        public Mission Mission { get; set; }

        /// <summary>
        /// Static, so one subscriber hears clicks from every mission button and gets the clicked
        /// instance to tell them apart.
        /// </summary>
        public static event Action<UIArkMechMissionButton> OnArkMechMissionButtonClick;

        private void Awake()
        {
            IsSelected = false;

            SetStateNormal();
        }

        void Start()
        {
        }

        void Update()
        {
        }

        public void UnSelect()
        {
            IsSelected = false;
            SetStateNormal();
        }

        public void Select()
        {
            IsSelected = true;
            SetStateSelected();
        }

        public void SetMission(Mission mission)
        {
            Mission = mission;
            // missionName is used as the localization term. A null mission throws here, after
            // Mission has already been assigned.
            txtLabel.text = LocalizationManager.GetTranslation(mission.missionName);
        }

        private void SetStateNormal()
        {
            if (IsSelected)
                return;
            imgBG.sprite = sprBGNormal;
            txtLabel.color = Color.white;
        }

        private void SetStateHighlighted()
        {
            if (IsSelected)
                return;
            imgBG.sprite = sprBGHighlighted;
            txtLabel.color = new Color(0.023529412f, 0.13333334f, 0.10980392f, 1);
        }

        private void SetStatePressed()
        {
            if (IsSelected)
                return;
            imgBG.sprite = sprBGHighlighted;
            // Multiplying by (1, 1, 1, 0.25) keeps the highlighted RGB and lowers alpha from 1 to
            // 0.25, so the label fades while the button is held.
            txtLabel.color = new Color(0.023529412f, 0.13333334f, 0.10980392f, 1) * new Vector4(1, 1, 1, 0.25f);
        }

        private void SetStateSelected()
        {
            imgBG.sprite = sprBGHighlighted;
            txtLabel.color = new Color(0.023529412f, 0.13333334f, 0.10980392f, 1);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
                return;

            SetStateHighlighted();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
                return;

            SetStateNormal();
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
                return;

            SetStatePressed();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
                return;

            SetStateNormal();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
                return;

            // Unity's event system sends pointer-up before click, so this restores the hover look
            // that OnPointerUp had replaced with the normal one before the event is raised.
            SetStateHighlighted();
            DispatchArkMechBackButtonPressed();
        }

        public void DispatchArkMechBackButtonPressed()
        {
            if (OnArkMechMissionButtonClick != null)
                OnArkMechMissionButtonClick(this);
        }
    }
}
