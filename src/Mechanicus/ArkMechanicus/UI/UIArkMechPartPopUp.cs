/*
 * Reveals a UI panel with a single coroutine: the border grows to full height from a tenth, then
 * the background widens from zero. Display starts the coroutine and keeps its handle; Hide and
 * OnDisable stop it, and Hide also deactivates the background, border and content.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{

    /// <summary>
    /// Represent one part of the Ark Mechanicus User Interface.
    /// Define the operation to Pop Up and Hide the UI Panel.
    /// </summary>
    /// <see cref="UIArkMechanicus"/>
    public class UIArkMechPartPopUp : UIArkMechPart
    {
        public enum DIRECTION
        {
            NONE,
            LEFT,
            RIGHT
        }

        public DIRECTION direction;
        public Image imgBG;
        public Image imgBorder;

        private Coroutine scaleIn;

        #region Unity Message
        private void OnDisable()
        {
            if (scaleIn != null)
            {
                StopCoroutine(scaleIn);
            }
        }
        #endregion
        #region Public Function
        public override void Display()
        {
            scaleIn = StartCoroutine(ScaleIn());
        }
        public override void Hide()
        {
            if (scaleIn != null)
            {
                StopCoroutine(scaleIn);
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
            // Zero width but full height, so the background later opens horizontally.
            imgBG.rectTransform.localScale = new Vector3(0, 1f, 1f);
            imgBorder.gameObject.SetActive(true);
            imgBorder.rectTransform.localScale = new Vector3(1, .1f, 1);
            // The border is already full width and only grows vertically, over 0.25 s.
            imgBorder.rectTransform.DOScaleY(1, .25f);
            yield return new WaitForSeconds(.25f);
            imgBG.transform.DOScaleX(1, .25f);
            // The content is activated in the same frame the widening starts, so it appears at
            // about 0.25 s while the background is still opening.
            rtrContent.gameObject.SetActive(true);
        }
        #endregion
    }
}
