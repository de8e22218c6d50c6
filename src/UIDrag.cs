/*
 * Drives a spawned drag copy, which follows the mouse every frame until its drag ends and then
 * destroys itself; UIDraggableCopy adds this component and sets its camera.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIDrag : MonoBehaviour, IEndDragHandler
{
    public int dragChannel;

    private Camera dragCamera;
    
    private void Start()
    {
        Image[] images = GetComponentsInChildren<Image>();
        foreach(var image in images)
        {
            // With raycasts off on every child image, the pointer reaches whatever lies under the
            // copy, such as a drop target.
            image.raycastTarget = false;
        }
    }

    private void Update()
    {
        var panelRectTransform = GetComponent<RectTransform>();
        Vector3 position;

        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(
            panelRectTransform, Input.mousePosition, dragCamera, out position))
        {
            panelRectTransform.position = position;
        }
    }

    public void SetDragCamera(Camera dragCamera)
    {
        this.dragCamera = dragCamera;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        Destroy(gameObject);
    }
}
