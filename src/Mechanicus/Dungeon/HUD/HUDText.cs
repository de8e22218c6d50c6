/*
 * Minimal HUD element whose Show only activates the object and whose Hide deactivates it.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDText : HUDElement
    {
        [SerializeField]
        private TextMeshProUGUI txt;

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show(string line1)
        {
            gameObject.SetActive(true);
        }
    }
}
