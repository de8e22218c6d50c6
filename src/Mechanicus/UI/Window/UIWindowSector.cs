/*
 * Shows a sector popup with a banner, a localized upper-case title in the sector's colour, and a
 * localized description. Opening plays a sound, scales the panel from 0 to 1 over 0.3 seconds, and
 * fades it in over 0.2 seconds after a 0.1-second delay. Closing fades out over 0.2 seconds and
 * waits for a 0.5-second shrink. Both the validate button and Escape while open call onValidate,
 * which Setup provides.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Data.Level;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.UI.Window
{
    public class UIWindowSector : UIWindow
    {
        [SerializeField]
        private UnityEngine.UI.Image imgSectorBanner;
        
        [SerializeField]
        private TMPro.TextMeshProUGUI txtSectorUnlockedTitle;

        [SerializeField]
        private TMPro.TextMeshProUGUI txtSectorDescription;

        private Action onCancel;
        private Action onValidate;

        private CanvasGroup canvasGroup;

        public void Setup(Action onValidate)
        {
            this.onValidate = onValidate;
        }

        public void SetupSector(SectorConfig sector)
        {
            imgSectorBanner.sprite = sector.sectorBanner;
            txtSectorUnlockedTitle.text = I2.Loc.LocalizationManager.GetTranslation(sector.sectorTitle).ToUpper();
            txtSectorUnlockedTitle.color = sector.sectorColor;
            txtSectorDescription.text = I2.Loc.LocalizationManager.GetTranslation(sector.sectorDescription);
        }

        protected override void BeforeOpen()
        {
            // The CanvasGroup is looked up on open, and BeforeClose depends on that reference.
            canvasGroup = GetComponent<CanvasGroup>();
            FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/UI/UI_EXPLORATION/M_EXPLO_Aparitions_PANNEAUX");
            transform.localScale = Vector3.zero;
            // DOKill stops any scale tween still running from an earlier open or close, so the two
            // do not fight over the same property.
            transform.DOKill();
            transform.DOScale(Vector3.one, 0.3f);

            canvasGroup.alpha = 0;
            canvasGroup.DOKill();
            canvasGroup.DOFade(1, 0.2f).SetDelay(0.1f);
        }

        protected override void AfterOpen()
        {
        }

        protected override IEnumerator BeforeClose()
        {
            transform.DOKill();
            canvasGroup.DOKill();
            canvasGroup.DOFade(0, 0.2f).SetEase(Ease.InSine);

            transform.DOKill();
            // Only the scale tween is awaited. The 0.2-second fade has already finished well
            // inside the 0.5-second shrink.
            yield return transform.DOScale(Vector3.zero, 0.5f).WaitForCompletion();
        }

        protected override void AfterClose()
        {
        }

        public void BtnValidate()
        {
            if(onValidate != null)
            {
                onValidate();
            }
        }

        private void Update()
        {
            // isOpened comes from UIWindow, and this check keeps Escape from validating while the
            // popup is closed.
            if(!isOpened)
            {
                return;
            }

            // GetKeyUp fires once, on the frame the key is released, so holding Escape validates
            // only once.
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/UI/UI_HUB/M_UI_Bouton_CLOSE_apres_Mission");
                BtnValidate();
            }
        }
    }
}
