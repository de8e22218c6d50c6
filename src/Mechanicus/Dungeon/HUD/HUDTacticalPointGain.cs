/*
 * Plays a short "+ value" pop that grows the text, holds it, shrinks it and then hides the object.
 * An isComplete flag, polled through Update, tells a caller when the pop has finished. The flag is
 * false from Show until Hide runs and true otherwise.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDTacticalPointGain : HUDElement
    {
        // INSPECTOR -------------------------------------------------------------------------------

        [SerializeField]
        private Text text;

        // PRIVATE ---------------------------------------------------------------------------------

        /// <summary>
        /// The animation sequence
        /// </summary>
        private Sequence sequence;

        /// <summary>
        /// Whether the sequence has finished
        /// </summary>
        private bool isComplete = true;

        // METHODS ---------------------------------------------------------------------------------
        // METHODS ---------------------------------------------------------------------------------
        // METHODS ---------------------------------------------------------------------------------

        public override void Hide()
        {
            // Set here, so polling reports completion whether Hide ran from the sequence or was
            // called directly.
            isComplete = true;

            gameObject.SetActive(false);
        }

        public void Show(int value)
        {
            // Set value
            text.text = "+ " + value;

            // Show
            Show();
        }

        /// <summary>
        /// The text is reset to zero scale before the sequence grows it, so every pop starts from
        /// nothing.
        /// </summary>
        private void Show()
        {
            // Reset
            isComplete = false;

            // Activate
            gameObject.SetActive(true);

            // Reset scale
            text.rectTransform.localScale = Vector3.zero;

            // Create animation sequence
            sequence = DOTween.Sequence();
            // Timeline: 0.25 s OutBack grow to 1, 1 s hold, 0.25 s OutSine shrink to 0, so Hide
            // runs about 1.5 s after Show.
            sequence.Append(text.rectTransform.DOScale(1f, 0.25f).SetEase(Ease.OutBack));
            sequence.AppendInterval(1f);
            sequence.Append(text.rectTransform.DOScale(0, 0.25f).SetEase(Ease.OutSine));
            sequence.OnComplete(Hide);

            // Play
            sequence.Play();
        }

        /// <summary>
        /// Returns true before the first Show and after Hide, false while a pop is running.
        /// </summary>
        public bool Update()
        {
            return isComplete;
        }



    }
}
