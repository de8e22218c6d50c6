/*
 * Shows a reanimation countdown; Show activates the object and writes the integer into a legacy UI
 * Text.
 */
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDReanimate : HUDElement
    {
        public Text txtCountdown;

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show(int countdownValue)
        {
            gameObject.SetActive(true);

            txtCountdown.text   = countdownValue.ToString();
        }
    }
}
