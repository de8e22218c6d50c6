/*
 * Drives the look of a mission deploy button: the background sprite and label colour follow hover,
 * press and release, and Select pins the highlighted look until UnSelect. It uses the same state
 * rules as the mission button but sets no label text and raises no event of its own. Pointer
 * handlers do nothing while UIArkMechanicus.IsLocked is true.
 */
using I2.Loc;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Missions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    [RequireComponent(typeof(Button))]
    public class UIArkMechMissionDeployButton : MonoBehaviour,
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

        public bool IsSelected { get; private set; }
        public Mission Mission { get; set; }

        private void Awake()
        {
            // Cleared before SetStateNormal because that method returns early when selected. This
            // order lets the first normal look be applied.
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
            // The flag must be cleared first for the same reason. Otherwise SetStateNormal would
            // return early and the selected look would stay.
            IsSelected = false;
            SetStateNormal();
        }

        public void Select()
        {
            IsSelected = true;
            SetStateSelected();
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
            // This is the highlighted colour with alpha scaled from 1 to 0.25, which gives a faded
            // label while the pointer is down.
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

            // Only brings back the hover look after OnPointerUp set the normal one. No selection
            // happens here.
            SetStateHighlighted();
        }
    }
}
