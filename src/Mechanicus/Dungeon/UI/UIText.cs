/*
 * Displays a label that types itself in, uppercased, through a DOTween text tween, and copies each
 * typed frame into an optional shadow label. While canGlitch is set, it then keeps swapping one
 * random character for a 0 or 1 on a timer. Show(text) clears the texts and starts the tween,
 * whose update callback stores the partly typed text in currentLabel. Update reads currentLabel as
 * the unglitched source. Hovering the label lists its descriptions in the shared mouse-info panel.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIText : MonoBehaviour,
         IPointerEnterHandler,
         IPointerExitHandler
    {
        /// <summary>
        /// The unglitched text. Each glitch tick is rebuilt from it, so a character swapped on one
        /// tick is restored on the next.
        /// </summary>
        private string currentLabel = string.Empty;
        public Text label;
        public Text labelShadow;
        /// <summary>
        /// Seconds to wait between glitch ticks.
        /// </summary>
        private float glitchFrequencyOffset = 0.25f;
        private float currentWait;
        public bool canGlitch = true;
        private List<string> descriptions = new List<string>();

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            label.text = string.Empty;
            gameObject.SetActive(false);
        }

        private void Update()
        {
            if (!canGlitch)
                return;

            // Frame time accumulates until it reaches 0.25 s. At 60 fps, about 16 frames pass
            // between ticks.
            if (currentWait < glitchFrequencyOffset)
            {
                currentWait += Time.deltaTime;
                return;
            }

            currentWait = 0f;

            string glitchResult = string.Empty;
            // Range(int, int) excludes its maximum, so the index falls in 0..Length-1. For an
            // empty label the loop never runs and the label is set to empty text.
            int randomIndex = UnityEngine.Random.Range(0, currentLabel.Length);
            for (int i = 0; i < currentLabel.Length; i++)
            {
                // Spaces are kept, so a tick that lands on a space changes nothing. For example,
                // "ABC" with index 1 becomes "A0C" or "A1C".
                if (i == randomIndex && currentLabel[i] != ' ')
                    glitchResult += UnityEngine.Random.Range(0, 2).ToString();
                else
                    glitchResult += currentLabel[i];
            }

            label.text = glitchResult;

            if (labelShadow != null)
            {
                labelShadow.text = glitchResult;
            }
        }

        public void Show(string text, Color color)
        {
            Show(text);
            // Only the RGB of the given color is used; the label keeps its current alpha.
            label.color = new Color(color.r, color.g, color.b, label.color.a);
        }

        public void Show(string text)
        {
            gameObject.SetActive(true);
            // Cleared so that during the 0.1 s delay, Update writes empty text instead of
            // re-glitching the previous label.
            currentLabel = string.Empty;
            label.text = string.Empty;

            if (labelShadow != null)
            {
                labelShadow.text = string.Empty;
            }

            label.
                DOText(text.ToUpper(), 0.5f).
                SetDelay(0.1f).
                OnUpdate(OnUpdate).
                OnComplete(() =>
                {
                    canGlitch &= true;
                });
        }

        private void OnUpdate()
        {
            currentLabel = label.text;

            if (labelShadow != null)
            {
                labelShadow.text = label.text;
            }
        }
    
        public void SetDescription(List<string> descriptions)
        {
            this.descriptions = descriptions;
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // Lines are added on every enter. An empty list still shows the panel, with no lines.
            if (this.descriptions != null)
            {
                foreach (var description in descriptions)
                {
                    UIManager.GetUI<UIMouseInfo>().AddLine(description, Color.white);
                }
                UIManager.GetUI<UIMouseInfo>().Show();
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            UIManager.GetUI<UIMouseInfo>().Hide();
        }
    }
}
