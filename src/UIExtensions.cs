using UnityEngine;

public static class UIExtensions {

    /// <summary>
    /// Detaches a transform from its current element inside of a canvas to the current canvas of the element.
    /// </summary>
    /// <param name="transform"></param>
    public static void DetachToCanvas(this Transform transform)
    {
        // Keeps the world position while reparenting; when there is no canvas the transform is
        // left unchanged.
        var canvas = transform.GetComponentInParent<Canvas>();
        if (canvas != null) transform.SetParent(canvas.transform, true);
    }
}
