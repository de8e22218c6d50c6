/*
 * Shows a temporary error banner: Show sets the text, fades the canvas group in and scales the
 * object up to full size, then after the given duration fades and shrinks it back and deactivates
 * it through Hide.
 */
using TMPro;
using UnityEngine;
using DG.Tweening;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkErrorMessage : MonoBehaviour
    {
        [SerializeField] private CanvasGroup canvasGroup;
        [SerializeField] private TextMeshProUGUI txtError;


        private void Start()
        {
            gameObject.SetActive(false);
            canvasGroup.alpha = 0f;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void ShowInstant()
        {
            gameObject.SetActive(true);
            canvasGroup.alpha = 1f;
        }

        public void Show(string txtError, float duration)
        {
            gameObject.SetActive(true);
            this.txtError.text = txtError;

            // Killing running tweens first stops the delayed fade-out or shrink of an earlier Show
            // from cutting this one short.
            canvasGroup.DOKill();
            canvasGroup.DOFade(1f, 0.15f).SetDelay(0.1f);
            transform.DOKill();
            transform.DOScale(Vector3.one, 0.25f).SetEase(Ease.InSine).OnComplete(() =>
            {
                canvasGroup.DOKill();
                canvasGroup.DOFade(0f, 0.15f).SetDelay(duration);
                transform.DOKill();
                transform.DOScale(Vector3.zero, 0.25f).SetEase(Ease.InSine).SetDelay(duration).OnComplete(Hide);
            });
        }

    }
}
