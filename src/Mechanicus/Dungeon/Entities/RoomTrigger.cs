/*
 * Turns Unity mouse callbacks on this object's collider into room events on the nearest RoomTile
 * parent. A release counts as a click only if no object on the UI layer is under the cursor and
 * the cursor moved at most 5 pixels since the press. Hover enter and exit are forwarded without
 * those checks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Listen to mouse event over a 3D room
    /// </summary>
    public sealed class RoomTrigger : MonoBehaviour
    {
        private const string UI_LAYER_NAME = "UI";

        private Vector3 mousePositionDown;
        private PointerEventData pointer;
        private List<RaycastResult> raycastResults = new List<RaycastResult>();

        public void OnMouseDown()
        {
            // The press position is remembered so the release can tell a click from a drag.
            mousePositionDown = UnityEngine.Input.mousePosition;
        }

        /// <summary>
        /// Unity calls this only when the button is released over the collider it was pressed on.
        /// Example: a press at (100, 100) and a release at (103, 104) are 5 apart, which is not
        /// above 5, so the room is still selected.
        /// </summary>
        public void OnMouseUpAsButton()
        {
            //Skip if over UI
            if (HasOverUiObject())
                return;

            //Skip if dragging
            if (Vector3.Distance(mousePositionDown, UnityEngine.Input.mousePosition) > 5f)
                return;

            //Run on room selected 
            RoomTile roomTile = GetComponentInParent<RoomTile>();
            if (roomTile == null)
                return;

            roomTile.OnRoomSelected();
        }

        public void OnMouseEnter()
        {
            RoomTile roomTile = GetComponentInParent<RoomTile>();
            if (roomTile == null)
                return;

            roomTile.OnRoomEnter();
        }

        public void OnMouseExit()
        {
            RoomTile roomTile = GetComponentInParent<RoomTile>();
            if (roomTile == null)
                return;

            roomTile.OnRoomExit();
        }

        /// <summary>
        /// The pointer data is created once and then reused. It stays null until an EventSystem
        /// exists, and until then HasOverUiObject reports no UI.
        /// </summary>
        private void GetPointerData()
        {
            //If pointer is init, skip
            if (pointer != null)
                return;

            //If event current isn't init, skip
            if (EventSystem.current == null)
                return;

            pointer = new PointerEventData(EventSystem.current);
        }

        private bool HasOverUiObject()
        {
            GetPointerData();
            if (pointer == null)
                return false;

            pointer.position = UnityEngine.Input.mousePosition;
            // The shared result list is reused between calls, so it must be emptied before each
            // raycast.
            raycastResults.Clear();
            EventSystem.current.RaycastAll(pointer, raycastResults);

            foreach (var r in raycastResults)
                if (r.gameObject.layer == LayerMask.NameToLayer(UI_LAYER_NAME))
                    return true;

            return false;
        }
    }
}
