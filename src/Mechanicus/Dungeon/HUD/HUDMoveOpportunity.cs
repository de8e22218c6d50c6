/*
 * Marker shown at a world position: Show activates it and passes the position and camera to the
 * UIHud component on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDMoveOpportunity : HUDElement
    {
        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show(Vector3 position, Camera camera)
        {
            gameObject.SetActive(true);
            GetComponent<UI.UIHud>().SetTarget(position, camera);
        }
    }
}
