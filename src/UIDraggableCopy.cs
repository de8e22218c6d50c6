/*
 * Starting a drag spawns a canvas-level copy of this object with a UIDrag attached, and redirects
 * the drag's event data to that copy.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class UIDraggableCopy : MonoBehaviour, IBeginDragHandler
{
    public int dragChannel;

    public void OnBeginDrag(PointerEventData eventData)
    {
        Debug.Log("Begin drag: " + gameObject);

        GameObject go = Object.Instantiate(gameObject);

        go.GetComponent<RectTransform>().SetParent(gameObject.GetComponentInParent<Canvas>().transform, false);
        go.transform.localScale = Vector3.one;

        var draggable = go.GetComponent<UIDraggableCopy>();
        // This is disabled so the copy does not spawn copies of its own.
        draggable.enabled = false;
        
        var drag = go.AddComponent<UIDrag>();
        drag.SetDragCamera(eventData.pressEventCamera);

        eventData.pointerDrag = go;
    }
}
