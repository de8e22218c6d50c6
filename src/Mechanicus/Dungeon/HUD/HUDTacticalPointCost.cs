/*
 * Shows a cost number at a world position, letting the UIHud component on the same object place it
 * for the given camera, and tints the text with the given colour; Hide only deactivates the
 * object.
 */
using UnityEngine;
using Mechanicus.Dungeon.UI;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDTacticalPointCost : HUDElement
    {

        // INSPECTOR -------------------------------------------------------------------------------

        [SerializeField]
        private Text txtText;

        // METHODS ---------------------------------------------------------------------------------
        // METHODS ---------------------------------------------------------------------------------
        // METHODS ---------------------------------------------------------------------------------

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Activates first, then positions and writes the text; a missing UIHud on this object
        /// makes GetComponent return null and the SetTarget call throw.
        /// </summary>
        public void Show(Vector3 position, Camera camera, int npCost, Color color)
        {
            // Reset
            gameObject.SetActive(true);

            // Position
            GetComponent<UIHud>().SetTarget(position, camera);

            // Set amount
            txtText.text = npCost.ToString();
            txtText.color = color;
        }
    }
}
