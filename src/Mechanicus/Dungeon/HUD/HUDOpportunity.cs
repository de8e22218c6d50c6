/*
 * Pulsing marker: Show loops the scale between its base and base plus 0.5 in yoyo mode, and Hide
 * kills that loop and restores the base scale before deactivating.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDOpportunity : HUDElement
    {
        private Vector3 baseScale;

        public override void Initialize()
        {
            baseScale = transform.localScale;

            base.Initialize();
        }

        public override void Hide()
        {
            DOTween.Kill(transform, false);
            transform.localScale    = baseScale;

            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);

            transform.DOScale(baseScale + Vector3.one * 0.5f, 0.4f).SetLoops(-1, LoopType.Yoyo);
        }
    }
}
