// Stand-in for Unity's UnityEngine.Canvas / CanvasGroup / RectTransformUtility (not the engine): UI containers that keep their values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// Returns true even when the ray misses the plane, unlike Unity, which returns false in
        /// that case.
        /// </summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = ScreenToWorld(screenPoint, cam, rect);
            return true;
        }
        static Vector3 ScreenToWorld(Vector2 sp, Camera cam, RectTransform rect)
        {
            if (cam == null) return new Vector3(sp.x, sp.y, rect.position.z);
            var ray = cam.ScreenPointToRay(sp);
            var plane = new Plane(rect.rotation * Vector3.back, rect.position);
            return plane.Raycast(ray, out var d) ? ray.GetPoint(d) : (Vector3)sp;
        }
    }
}
