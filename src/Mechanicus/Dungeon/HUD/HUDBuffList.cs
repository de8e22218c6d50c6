/*
 * Shows or hides a strip of buff icons and parents each added icon into its container.
 */
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDBuffList : HUDElement
    {
        [SerializeField] private Transform container;
        
        
        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Add(HUDBuffIcon buffIcon)
        {
            // SetParent keeps the world transform by default, so the local position and scale are
            // reset afterwards to put each icon at the container's origin at unit scale.
            buffIcon.transform.SetParent(container);
            buffIcon.transform.localPosition = Vector3.zero;
            buffIcon.transform.localScale = Vector3.one;
        }
    }
}
