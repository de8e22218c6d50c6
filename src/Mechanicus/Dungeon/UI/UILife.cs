/*
 * Draws a value-out-of-max readout as localized text, plus a bar whose x scale is the value's
 * share of the max.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UILife : MonoBehaviour
        , IUIElement
    {
        public Text txtLife;
        public RectTransform gauge;

        public void SetValue(int value, int max)
        {
            // A zero max would divide by zero, so the text shows 0 and 0 and the bar stays full.
            if(max == 0)
            {
                txtLife.text = string.Format(I2.Loc.ScriptLocalization.UI.CharacArmorFull, 0, 0);
                gauge.localScale = Vector3.one;
                return;
            }
            txtLife.text = string.Format(I2.Loc.ScriptLocalization.UI.CharacArmorFull, value, max);

            // Clamped to 0..1. For example, 30 of 40 gives 0.75, 50 of 40 gives 1, and a negative
            // value gives 0.
            float scale = Mathf.Clamp01((float)value / (float)max);
            gauge.localScale = new Vector3(scale, 1f, 1f);
        }

        public void Initialize()
        {
        }

        public void Show()
        {
        }

        public void Hide()
        {
        }
    }
}
