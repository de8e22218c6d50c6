/*
 * Announces an unlocked canticle. Populate fills the card, and BeforeOpen pops the window in and
 * writes the unlock requirement with current progress. BeforeClose plays the outro before the
 * window closes. BeforeOpen reads the canticle back from the card, so Populate has to run before
 * the window opens. The validate button only forwards to the callback given to Setup.
 */
using System;
using System.Collections;
using DG.Tweening;
using I2.Loc;
using Mechanicus.Data.Canticles;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;

namespace Mechanicus.UI.Window
{
    public class UIWindowCanticleUnlock : UIWindow
    {
        public UICanticleCard uiCanticleCard;
        public GameObject prayerParticles;
        public TextMeshProUGUI unlockText;
        public TextMeshProUGUI canticleGoal;

        private Action onValidate;
        private CanvasGroup canvasGroup;


        public void Setup(System.Action onValidate)
        {
            this.onValidate = onValidate;
        }

        public void Populate(Canticle canticle)
        {
            uiCanticleCard.Initialize(canticle);
        }

        protected override void BeforeOpen()
        {
            // BeforeClose reuses this CanvasGroup reference, so the window has to have opened once
            // before it closes.
            canvasGroup = GetComponent<CanvasGroup>();
            unlockText.rectTransform.localScale = Vector3.zero;
            unlockText.rectTransform.DOScale(Vector3.one, 0.4f).SetEase(Ease.OutExpo);
            unlockText.color = Color.clear;
            unlockText.DOColor(Color.white, 0.1f);
            gameObject.SafePlayOneShotAttached("event:/UI/M_UI_Validation_Choix_Cantiques_Avant_Fight");
            
            
            transform.localScale = Vector3.zero;
            // Running tweens are killed first so an earlier close animation cannot fight this one.
            // The window scales in after 0.2 s and fades in after 0.3 s, once the text pop has
            // started.
            transform.DOKill();
            transform.DOScale(Vector3.one, 0.3f).SetDelay(0.2f);
            
            canvasGroup.alpha = 0;
            canvasGroup.DOKill();
            canvasGroup.DOFade(1, 0.2f).SetDelay(0.3f);
            var canticle = uiCanticleCard.GetCanticle();
            // Progress is read from the saved game stats. For example, current 3 and objective 5
            // append the CanticleProgression format filled with 3 and 5 after the requirement
            // text.
            var current = canticle.unlockObjective.GetCurrentValue(SaveManager.Get().dataArk.gameStats);
            var objective =  canticle.unlockObjective.GetUnlockValue();

            canticleGoal.text = canticle.unlockObjective.GetUnlockRequirement();

            canticleGoal.text += " " + I2LocalizationManager.Format(ScriptLocalization.Canticle.CanticleProgression, current, objective);
        }

        protected override void AfterOpen()
        {
            prayerParticles.SetActive(true);
        }

        protected override IEnumerator BeforeClose()
        {
            prayerParticles.SetActive(false);

            gameObject.SafePlayOneShotAttached("event:/UI/UI_HUB/M_UI_Bouton_CLOSE_apres_Mission");

            
            // The fade waits 0.2 s and lasts 0.2 s, and the shrink waits 0.2 s and lasts 0.5 s.
            // The coroutine yields until the shrink completes, about 0.7 s, so the window closes
            // only after both animations.
            canvasGroup.DOKill();
            canvasGroup.DOFade(0, 0.2f).SetEase(Ease.InSine).SetDelay(0.2f);
            transform.DOKill();
            yield return transform.DOScale(Vector3.zero, 0.5f).SetDelay(0.2f).WaitForCompletion();
        }

        protected override void AfterClose()
        {
        
        }

        public void BtnValidate()
        {
            if (onValidate != null)onValidate();
        }
    }
}
