/*
 * Covers the screen with a black image that is either snapped or faded in and out. Hide without an
 * argument simply turns the object off, while Hide with a duration can fade the image out first.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UITransitionFade : MonoBehaviour, IUIElement
    {
        [SerializeField]
        private Image imgFade;

        public void Initialize()
        {
            this.gameObject.SetActive(false);
        }

        public void Hide()
        {
            this.gameObject.SetActive(false);
        }

        public void Show(float duration = 0)
        {
            this.gameObject.SetActive(true);
            // A duration of zero or less snaps the image to opaque black; any positive duration
            // fades it from transparent to opaque over a fixed 0.3 seconds.
            if (duration <= 0)
            {
                this.imgFade.DOKill();
                this.imgFade.color = new Color(0, 0, 0, 1);
            }
            else
            {
                this.imgFade.DOKill();
                this.imgFade.color = new Color(0, 0, 0, 0);
                this.imgFade.DOFade(1F, 0.3F);
            }
        }

        public void Hide(float duration)
        {
            // The object is switched on first so that the fade-out tween can run; OnComplete turns
            // it off after the 0.3 second fade.
            this.gameObject.SetActive(true);
            if (duration <= 0)
            {
                this.gameObject.SetActive(false);
            }
            else
            {
                this.imgFade.DOKill();
                this.imgFade.DOFade(0F, 0.3F)
                           .OnComplete(() => { this.gameObject.SetActive(false); });
            }
        }
    }
}
