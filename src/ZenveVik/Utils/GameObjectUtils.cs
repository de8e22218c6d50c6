/*
 * Static helpers that switch the Renderer on a component's game object on or off, and that destroy
 * Unity objects.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Utils
{
    public class GameObjectUtils
    {
        
        public static void SetRendererActive<T>(bool active, List<T> objs) where T : MonoBehaviour
        {
            if (objs == null) return;
            
            foreach (var obj in objs)
            {
                // Each element goes to the single-object overload, which skips null entries and
                // objects without a Renderer.
                var mono = (MonoBehaviour) obj;
                SetRendererActive(active, mono);
            }
        }

        public static void SetRendererActive(bool active, MonoBehaviour obj)
        {
            if (obj == null) return;
            // Looks only on the component's own GameObject, not its children.
            var rend = obj.GetComponent<Renderer>();
            if (rend == null) return;
            rend.enabled = active;
        }
        
        public static void Destroy(Object obj, bool allowDestroyingAssets = false)
        {
            // Object.Destroy takes effect after the current Update loop, not immediately.
            Object.Destroy(obj);
        }
    }
}
