/*
 * Turns horizontal mouse drags over the shop into a Y rotation of the techpriest container, and
 * ignores input while the ark UI is locked.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechShopDragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        float startPosX = 0;

        GameObject rotatorHandler;
        public float dragSpeedX = 600f;
        private void Start()
        {
            rotatorHandler = ArkMechanicusManager.GetSector<ArkMechSectorShop>().techpriestContainer.gameObject;
        }

        void IBeginDragHandler.OnBeginDrag(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
                return;
            
            startPosX = Input.mousePosition.x;
        }

        void IDragHandler.OnDrag(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
                return;

            // The angle comes from the offset since the drag began and is not added to the earlier
            // rotation. Example: moving 300 px left gives 300 / 600 = 0.5 turn, so 180 degrees.
            float dif = startPosX - Input.mousePosition.x;
            float result = dif / dragSpeedX;

            float deg = 360 * result;

            rotatorHandler.transform.eulerAngles = new Vector3(0,deg, 0);

        }

        void IEndDragHandler.OnEndDrag(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
                return;
        }


    }
}
