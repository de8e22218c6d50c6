/*
 * Accepts UIDraggable elements of the same channel dropped on it: it takes them as children, marks
 * them absorbed so they stay, and rebuilds its own layout at once.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIDroppable : MonoBehaviour, IDropHandler
{
    public int channel;

    public void OnDrop(PointerEventData eventData) 
    {
        UIDraggable draggable = eventData.pointerDrag.GetComponent<UIDraggable>();

        if(draggable != null && draggable.dragChannel == channel)
        {
            draggable.transform.SetParent(transform);
            draggable.Absorb();
            LayoutRebuilder.ForceRebuildLayoutImmediate(GetComponent<RectTransform>());
        }
    }   
}
