/*
 * Shows a short-lived error text. Show activates the object, fades its canvas group in and scales
 * it up to full size. Once the grow tween ends, it waits the given duration, then fades and
 * shrinks the object and deactivates it. Initialize leaves the object inactive and fully
 * transparent, so the first fade starts from zero.
 */
using DG.Tweening;
using I2.Loc;
using Mechanicus.Data.Entities;
using TMPro;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
	public class UIErrorMessage : MonoBehaviour, IUIElement
	{
		[SerializeField]
		private CanvasGroup canvasGroup;

		[SerializeField]
		private TextMeshProUGUI txtError;

        public void Show(string txtError, float duration)
        {
            this.gameObject.SetActive(true);

            this.txtError.text = txtError;

            // Running tweens are killed first so that a new message can cut short one that is
            // still showing. Killing a tween does not fire its OnComplete, so the old message
            // cannot deactivate the new one.
            this.canvasGroup.DOKill();
            this.canvasGroup.DOFade(1.0f, 0.15f).SetDelay(0.1f);
            this.transform.DOKill();
            this.transform.DOScale(Vector3.one, 0.25f).SetEase(Ease.InSine).OnComplete(() => {

                this.canvasGroup.DOKill();
                this.canvasGroup.DOFade(0.0f, 0.15f).SetDelay(duration);
                this.transform.DOKill();
                this.transform.DOScale(Vector3.zero, 0.25f).SetEase(Ease.InSine).SetDelay(duration).OnComplete(()=> {

                    this.gameObject.SetActive(false);

                });
            });
        }

        #region INTERFACE

        void IUIElement.Initialize()
        {
            this.gameObject.SetActive(false);
            this.canvasGroup.alpha = 0.0f;
        }

        void IUIElement.Hide()
        {
            this.gameObject.SetActive(false);
        }

        #endregion

    }
}
