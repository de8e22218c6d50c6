/*
 * Wraps a single name label for an entity's HUD: Show and Hide toggle the whole object, and
 * SetName writes the text directly.
 */
using TMPro;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDEntityName : HUDElement
    {
        [SerializeField]
        private TextMeshProUGUI txtName = null;

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void SetName(string value)
        {
            txtName.text = value;
        }
    }
}
