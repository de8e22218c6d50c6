// Stand-in for DOTween's UI shortcuts (not the library): DOFade/DOColor on UI graphics (Image, Text, TextMeshPro...),
// DOFillAmount and DOBlendableColor on images, DOText on Text, DOFade on CanvasGroup, anchored position and size on RectTransform.
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        public static TweenerCore<Color> DOColor(this Graphic target, Color endValue, float duration)
            => DOTween.To(() => target.color, x => target.color = x, endValue, duration).Target(target);

        public static TweenerCore<float> DOFade(this Graphic target, float endValue, float duration)
            => DOTween.To(() => target.color.a, a => { var c = target.color; c.a = a; target.color = c; }, endValue, duration).Target(target);

        /// <summary>Moves the colour towards <paramref name="endValue"/> by adding each frame's change, so other colour tweens still apply.</summary>
        public static TweenerCore<Color> DOBlendableColor(this Graphic target, Color endValue, float duration)
        {
            var none = new Color(0f, 0f, 0f, 0f);
            Color done = none;
            TweenerCore<Color> t = null;
            t = DOTween.To(() => { t.endValue = endValue - target.color; done = none; return none; }, x =>
            {
                target.color += x - done;
                done = x;
            }, endValue, duration);
            return t.Target(target);
        }

        public static TweenerCore<float> DOFillAmount(this Image target, float endValue, float duration)
            => DOTween.To(() => target.fillAmount, x => target.fillAmount = x, endValue, duration).Target(target);

        /// <summary>Types <paramref name="endValue"/> over the text, one character after another, from the first.</summary>
        public static TweenerCore<float> DOText(this Text target, string endValue, float duration)
        {
            string from = "";
            return DOTween.To(() => { from = target.text; return 0f; }, x =>
            {
                int shown = Mathf.Clamp(Mathf.RoundToInt(endValue.Length * x), 0, endValue.Length);
                target.text = endValue.Substring(0, shown) + (from.Length > shown ? from.Substring(shown) : "");
            }, 1f, duration).Target(target);
        }

        public static TweenerCore<float> DOFade(this CanvasGroup target, float endValue, float duration)
            => DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration).Target(target);

        /// <summary>
        /// The snapping argument is ignored here and in DOAnchorPos3D, DOAnchorPosX, DOAnchorPosY
        /// and DOSizeDelta below, whereas DOTween rounds the tweened values to whole numbers when
        /// it is true.
        /// </summary>
        public static TweenerCore<Vector2> DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.anchoredPosition, x => target.anchoredPosition = x, endValue, duration).Target(target);

        public static TweenerCore<Vector3> DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.anchoredPosition3D, x => target.anchoredPosition3D = x, endValue, duration).Target(target);

        public static TweenerCore<float> DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.anchoredPosition.x, x => { var p = target.anchoredPosition; p.x = x; target.anchoredPosition = p; }, endValue, duration).Target(target);

        public static TweenerCore<float> DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.anchoredPosition.y, y => { var p = target.anchoredPosition; p.y = y; target.anchoredPosition = p; }, endValue, duration).Target(target);

        public static TweenerCore<Vector2> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.sizeDelta, x => target.sizeDelta = x, endValue, duration).Target(target);
    }
}
