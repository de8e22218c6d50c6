/*
 * Shows a static "+ value" label with no animation: Show writes the text and activates the object,
 * Hide deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDTacticalPointPreview : HUDElement
    {
        // INSPECTOR -------------------------------------------------------------------------------

        [SerializeField]
        private Text text;

        // METHODS ---------------------------------------------------------------------------------
        // METHODS ---------------------------------------------------------------------------------
        // METHODS ---------------------------------------------------------------------------------

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// A value of 3 reads "+ 3"; a negative value keeps the plus, so -2 reads "+ -2".
        /// </summary>
        public void Show(int value)
        {
            // Set value
            text.text = "+ " + value;

            // Show
            gameObject.SetActive(true);
        }
    }
}
