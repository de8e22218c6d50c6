/*
 * Usable-object HUD. Hide deactivates the icon and cost-text children instead of the element's own
 * GameObject, and Show reactivates the icon.
 */
using ZenveVik.Interfaces.Triggers;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDUsable: HUDElement
    {
        [SerializeField] private Image imgIco;
        [SerializeField] private Text txtPACost;

        public override void Hide()
        {
            imgIco.gameObject.SetActive(false);
            txtPACost.gameObject.SetActive(false);
        }

        public void Show(int nbAPCost)
        {
            imgIco.gameObject.SetActive(true);
        }
    }
}
