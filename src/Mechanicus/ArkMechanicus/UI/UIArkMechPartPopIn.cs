/*
 * Animates a UI panel into view by starting two coroutines at once from Display. ScaleIn stretches
 * the border open, fades in the background and only then shows the content. PopIn, when a
 * direction is set, places the panel off to one side and turned, then slides and rotates it back
 * to rest. Both coroutine handles are kept so that Hide and OnDisable can stop them mid-animation,
 * and Hide then deactivates the background, border and content.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{

    /// <summary>
    /// Represent one part of the Ark Mechanicus User Interface.
    /// Define the operation to Pop In and Hide the UI Panel.
    /// </summary>
    /// <see cref="UIArkMechanicus"/>
    public class UIArkMechPartPopIn : UIArkMechPart
    {
        /// <summary>
        /// NONE skips the slide entirely; LEFT and RIGHT pick the side the panel enters from.
        /// </summary>
        public enum DIRECTION
        {
            NONE,
            LEFT,
            RIGHT
        }

        public DIRECTION direction;
        public Image imgBG;
        public Image imgBorder;

        /// <summary>
        /// Assigned in Display, so PopIn relies on Display having run before it uses this field.
        /// </summary>
        private RectTransform rectTransform;
        private Coroutine scaleIn;
        private Coroutine popIn;

        #region Unity Message
        private void OnDisable()
        {
            if (scaleIn != null)
            {
                StopCoroutine(scaleIn);
            }
            if (popIn != null)
            {
                StopCoroutine(popIn);
            }
        }
        #endregion

        #region Public Function
        public override void Display()
        {
            rectTransform = GetComponent<RectTransform>();
            scaleIn = StartCoroutine(ScaleIn());
            popIn = StartCoroutine(PopIn());
        }
        public override void Hide()
        {
            if (scaleIn != null)
            {
                StopCoroutine(scaleIn);
            }
            if (popIn != null)
            {
                StopCoroutine(popIn);
            }
            imgBG.gameObject.SetActive(false);
            imgBorder.gameObject.SetActive(false);
            rtrContent.gameObject.SetActive(false);
        }
        #endregion

        #region Private Function
        private System.Collections.IEnumerator ScaleIn()
        {
            rtrContent.gameObject.SetActive(false);
            imgBG.gameObject.SetActive(true);
            // White with zero alpha: the background is active but invisible until the later
            // DOColor fade.
            imgBG.color = Color.white * new Vector4(1, 1, 1, 0);
            imgBorder.gameObject.SetActive(true);
            // The border starts with zero width and a tenth of its height. Timeline: width grows
            // for 0.25 s, height for the next 0.25 s, the background fades in over the next 0.25
            // s, and the content appears at about 0.75 s.
            imgBorder.rectTransform.localScale = new Vector3(0, .1f, 1);
            imgBorder.rectTransform.DOScaleX(1, .25f);
            yield return new WaitForSeconds(.25f);
            imgBorder.rectTransform.DOScaleY(1, .25f);
            yield return new WaitForSeconds(.25f);
            imgBG.DOColor(Color.white, .25f);
            yield return new WaitForSeconds(.25f);
            rtrContent.gameObject.SetActive(true);
        }
        private System.Collections.IEnumerator PopIn()
        {
            if (direction == DIRECTION.NONE)
            {
                yield break;
            }
            if (direction == DIRECTION.RIGHT)
            {
                // 100 units to the right and turned 30 degrees about Y; LEFT mirrors both values.
                rectTransform.anchoredPosition = new Vector2(100, 0);
                rectTransform.eulerAngles = new Vector3(0, 30f, 0);
            }
            if (direction == DIRECTION.LEFT)
            {
                rectTransform.anchoredPosition = new Vector2(-100, 0);
                rectTransform.eulerAngles = new Vector3(0, -30f, 0);
            }
            // A 0.5 s wait plus one frame, so the slide starts about when the border has reached
            // its full size.
            yield return new WaitForSeconds(.5f);
            yield return 0;
            // Move and rotation both run for 0.5 s with the same ease, ending roughly one second
            // after Display.
            rectTransform.DOLocalMove(Vector3.zero, .5f).SetEase(Ease.OutSine);
            rectTransform.DORotate(Vector3.zero, .5f).SetEase(Ease.OutSine);
        }
        #endregion
    }
}
