/*
 * Screen-space arrows that point toward off-centre map positions. Each frame, Update points the
 * main indicator at the average position of the Mechanicus pointers. It also handles every
 * primary-objective event registered by InjectEvents: it closes the event's arrow once the event
 * has ended, and otherwise points the arrow at the event. Indicate casts a ray from the camera
 * through centerOnScreen onto the ground plane y = 0. Beyond distanceFromCenter world units, it
 * places and rotates the arrow along the direction to the target, and closer in it closes the
 * arrow. InjectEvents needs DungeonManager.map and mission to be loaded.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UIExploTeamIndicator : MonoBehaviour, IUIElement
{
    public UIPanel arrowPrefab;

    public UIPanel indicator;

    private RectTransform rectTransform;

    /// <summary>
    /// In viewport coordinates (0..1), so (0.5, 0.5) is the screen centre.
    /// </summary>
    public Vector2 centerOnScreen;

    /// <summary>
    /// In world units on the ground plane; both the show/hide threshold and the arrow's radius from
    /// the pointing point.
    /// </summary>
    public float distanceFromCenter = 1;

    private Canvas canvas;

    /// <summary>
    /// Filled only by InjectEvents and read every frame by Update.
    /// </summary>
    private List<EventMap> eventsIndicator = new List<EventMap>();

    private class EventMap { public INodeDungeonEvent node; public DungeonEvent dungeonEvent; public UIPanel indicator;
    }

    void Start()
    {
        // Indicate needs rectTransform, which is only set here.
        canvas = GetComponentInParent<Canvas>();
        rectTransform = GetComponent<RectTransform>();
    }


    void Update()
    {
        // Any exception thrown during the frame is caught and discarded, and the rest of that
        // frame's update is skipped.
        try
        {
            if (DungeonManager.map == null || eventsIndicator == null) return;

            IEnumerable<Mechanicus.Dungeon.Entities.NodeDungeonPointer> pointers = DungeonManager.map.GetMechanicusPointers();
            if (pointers == null || pointers.Count() <= 0) return;

            Vector3 avgMovingElementPosition = Vector3.zero;
            foreach (NodeDungeonPointer pointer in pointers)
            {
                if (pointer == null) continue;
                avgMovingElementPosition += pointer.transform.position;
            }

            // Worked example: two pointers at x = 2 and x = 6 give an average x of 4.
            avgMovingElementPosition /= pointers.Count();
            // Flattened onto y = 0 to match the ground plane used in Indicate.
            avgMovingElementPosition.y = 0;
            Indicate(indicator, avgMovingElementPosition);

            foreach (EventMap ev in eventsIndicator)
            {
                if (ev.node == null || ev.indicator == null) continue;

                // An ended event's arrow is closed and no longer repositioned.
                if (ev.node.IsEnded)
                {
                    ev.indicator.Close();
                }
                else
                {
                    Indicate(ev.indicator, ev.node.GetGameObject().transform.position);
                }
            }


        }
        catch(Exception) { }
    }

    private void Indicate(UIPanel arrow, Vector3 position, bool alwaysOnScreen = false)
    {
        if (arrow == null) return;

        Camera cam = DungeonManager.engine3D.MainCamera;
        // Convert to world direction
        Ray raycastDiagonal = cam.ViewportPointToRay(centerOnScreen);

        // Find world point by intersecting with a plane at y = 0
        float enter;
        Plane groundPlane = new Plane(Vector3.up, Vector3.zero);
        // Raycast returns false when the ray is parallel to the plane or points away from it; the
        // arrow is then left as it was.
        if (groundPlane.Raycast(raycastDiagonal, out enter))
        {
            Vector3 pointingPos = raycastDiagonal.GetPoint(enter);
            float dist = Vector3.Distance(position, pointingPos);
            Vector3 dir = (position - pointingPos).normalized;

            // Worked example: with distanceFromCenter 1 and a target 5 units east of the pointing
            // point, the arrow sits 1 unit east; a target 0.5 units away closes it.
            if (dist > distanceFromCenter)
            {
                arrow.Open();

                Vector3 arrowPos = pointingPos + dir * distanceFromCenter;

                Vector3 apos = cam.WorldToViewportPoint(arrowPos);
                // Viewport fractions are scaled by this rect's size; for example, x 0.5 on a
                // 1920-wide rect gives 960.
                apos.x = rectTransform.rect.width * apos.x;
                apos.y = rectTransform.rect.height * apos.y;
                apos.z = 0f;
                arrow.RectTransform.anchoredPosition = apos;

                if (!alwaysOnScreen)
                {
                    // Rotation from +x to the target direction, brought into camera space and then
                    // tilted 90° about x so the arrow lies in the UI plane.
                    Quaternion directionRotation = Quaternion.FromToRotation(Vector3.right, dir);
                    Quaternion cameraRotation = Quaternion.Inverse(cam.transform.rotation) * directionRotation;

                    arrow.RectTransform.localRotation = cameraRotation * Quaternion.Euler(new Vector3(90f, 0f, 0f));
                }
            }
            else if (alwaysOnScreen)
            {
                arrow.Open();

                Vector3 apos = cam.WorldToViewportPoint(position);
                apos.x = rectTransform.rect.width * apos.x;
                apos.y = rectTransform.rect.height * apos.y;
                arrow.RectTransform.anchoredPosition = apos;
            }
            else
            {
                arrow.Close();
            }
        }
    }

    public void Initialize()
    {
      
    }


    public void Hide()
    {

    }

    public void InjectEvents()
    {
        var events = DungeonManager.map.GetAllEvents().ToList();

        var eventsFromPrimaryObjective = DungeonManager.mission.primaryObjective.GetEvents();

        foreach (DungeonEvent dungeonEvent in eventsFromPrimaryObjective)
        {
            // First throws if no map event holds this DungeonEvent, which ends the injection at
            // that point.
            var nodeEvent = events.First(e => e.GetDungeonEvent() == dungeonEvent);
            // Each call appends one new arrow per objective event, parented to this object;
            // entries are never removed here.
            UIPanel newArrow = Instantiate(arrowPrefab, transform);
            eventsIndicator.Add(new EventMap { node = nodeEvent, dungeonEvent = dungeonEvent, indicator = newArrow });
        }
    }
}
