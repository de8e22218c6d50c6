/*
 * Lets a UI element be dragged and dropped. OnBeginDrag remembers the element's parent and
 * position, lifts it to the canvas, and turns off its UIStateButton components and image raycasts.
 * While dragging, Update moves it under the mouse. OnEndDrag then either leaves it where a
 * UIDroppable put it or sends it back. A drop target marks the element through Absorb, which the
 * event system runs before OnEndDrag.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIDraggable : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    private Transform baseParent;
    private Vector3 basePosition;

    private bool absorbed;

    public int dragChannel;

    private bool dragging;
    private Camera dragCamera;

    private void Update()
    {
        if(dragging)
        {
            var panelRectTransform = GetComponent<RectTransform>();
            Vector3 position;

            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(
                panelRectTransform, Input.mousePosition, dragCamera, out position))
            {
                panelRectTransform.position = position;
            }
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        dragging = true;
    }


    public void OnBeginDrag(PointerEventData eventData)
    {
        baseParent = transform.parent;
        basePosition = transform.position;

        UIStateButton[] buttons = GetComponents<UIStateButton>();
        foreach(var button in buttons)
        {
            button.enabled = false;
        }

        var image = GetComponent<Image>();
        if(image != null)
        {
            image.raycastTarget = false;
        }
              
        // Reparenting to the canvas root makes the element the last child, so it draws above other
        // content while it is dragged.
        transform.SetParent(GetComponentInParent<Canvas>().transform);
        absorbed = false;
        dragging = true;
        dragCamera = eventData.pressEventCamera;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // If nothing called Absorb since this drag began, the element returns to its saved parent
        // and position, and that parent's layout is rebuilt.
        if (!absorbed)
        {
            transform.SetParent(baseParent);
            transform.position = basePosition;
            LayoutRebuilder.MarkLayoutForRebuild(baseParent.GetComponent<RectTransform>());
        }

        var image = GetComponent<Image>();
        if(image != null)
        {
            image.raycastTarget = true;
        }

        UIStateButton[] buttons = GetComponents<UIStateButton>();
        foreach(var button in buttons)
        {
            button.enabled = true;
        }

        dragging = false;
    }

    public void Absorb()
    {
        absorbed = true;
    }
}
