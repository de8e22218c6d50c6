/*
 * Animates two bars, top and bottom, for cinematic moments by scaling them on the y axis between 0
 * and 1 over 0.8 seconds. Initialize collapses both bars so that the first Show grows them from
 * nothing.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UICinematic : MonoBehaviour, IUIElement
    {
        [SerializeField]
        private RectTransform top;
        [SerializeField]
        private RectTransform bottom;

        public void Initialize()
        {
            this.gameObject.SetActive(false);
            this.top.localScale = new Vector3(1, 0F, 1);
            this.bottom.localScale = new Vector3(1, 0F, 1);
        }

        public void Show()
        {
            this.gameObject.SetActive(true);

            this.top.DOKill();
            this.top.DOScaleY(1, 0.8F);

            this.bottom.DOKill();
            this.bottom.DOScaleY(1, 0.8F);
        }

        public void Hide()
        {
            // The object is kept active during the closing animation, and only the bottom bar's
            // completion turns it off.
            this.gameObject.SetActive(true);

            this.top.DOKill();
            this.top.DOScaleY(0, 0.8F);

            this.bottom.DOKill();
            this.bottom.DOScaleY(0, 0.8F)
                .OnComplete(() => { this.gameObject.SetActive(false); });
        }
    }
}
