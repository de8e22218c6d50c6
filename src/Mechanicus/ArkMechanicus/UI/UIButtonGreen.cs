/*
 * A green-skinned UIButton that swaps its background sprite and tints its optional label on each
 * state refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
namespace Mechanicus.ArkMechanicus.UI
{
    public class UIButtonGreen : UIButton
    {
        [SerializeField]
        private Image imgBG;
        [SerializeField]
        private TextMeshProUGUI txtLabel;
        [SerializeField]
        private Sprite sprBGNormal;
        [SerializeField]
        private Sprite sprBGHighlighted;
        [SerializeField]
        private Sprite sprBGDisabled;

        /// <summary>
        /// Label colors per state: normal and disabled use white. Highlighted, pressed and selected
        /// share one dark RGB, with pressed at 25% alpha so the label fades while held.
        /// </summary>
        private Color normalTextColor = Color.white;
        private Color highlightedTextColor = new Color(.023529412f, .13333334f, .10980392f);
        private Color pressedTextColor = new Color(.023529412f, .13333334f, .10980392f, .25f);
        private Color selectedTextColor = new Color(.023529412f, .13333334f, .10980392f);


        /// <summary>
        /// imgBG must be assigned because every handled state writes to it, while txtLabel may be
        /// null. HIGHLIGHTED, PRESSED and SELECTED all use sprBGHighlighted, so only the label
        /// alpha tells pressed apart. A state outside these five leaves the sprite and color as
        /// they were.
        /// </summary>
        protected override void RefreshState(STATE state)
        {
            switch (state)
            {
                case STATE.NORMAL:
                imgBG.sprite = sprBGNormal;
                    if (txtLabel != null)
                    {
                        txtLabel.color = normalTextColor;
                    }
                break;
                case STATE.HIGHLIGHTED:
                    imgBG.sprite = sprBGHighlighted;
                    if (txtLabel != null)
                    {
                        txtLabel.color = highlightedTextColor;
                    }
                    break;
                case STATE.PRESSED:
                    imgBG.sprite = sprBGHighlighted;
                    if (txtLabel != null)
                    {
                        txtLabel.color = pressedTextColor;
                    }
                    break;
                case STATE.SELECTED:
                    imgBG.sprite = sprBGHighlighted;
                    if (txtLabel != null)
                    {
                        txtLabel.color = selectedTextColor;
                    }
                    break;
                case STATE.DISABLED:
                    imgBG.sprite = sprBGDisabled;
                    if (txtLabel != null)
                    {
                        txtLabel.color = normalTextColor;
                    }
                    break;
            }
        }
    }

}
