/*
 * Registers an OccludeRenderable for each renderer under this object, tied to this component, with
 * OccluderEffect, adding or removing that one list as the object is enabled, disabled, destroyed,
 * or becomes visible or invisible. On first activation OnEnable runs before Start, when the list
 * is still unbuilt.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Profiling;


namespace ZenveVik.OccludedObjects
{
    public class Occluder : MonoBehaviour
    {
        private List<OccludeRenderable> occludeRenderables;

        void Start()
        {
            RefreshRenderers();
        }

        void RefreshRenderers()
        {
            // Without the includeInactive flag, renderers on inactive children are skipped, unlike
            // in OccludedObject.
            var renderers = GetComponentsInChildren<Renderer>();
            occludeRenderables = new List<OccludeRenderable>();

            foreach (var r in renderers)
            {
                occludeRenderables.Add(new OccludeRenderable(r, this));
            }

            OccluderEffect.Add(occludeRenderables);
        }

        void OnEnable()
        {
            OccluderEffect.Add(occludeRenderables);
        }


        void OnDisable()
        {
            OccluderEffect.Remove(occludeRenderables);
        }


        void OnDestroy()
        {
            OccluderEffect.Remove(occludeRenderables);
        }


        void OnBecameVisible()
        {
            OccluderEffect.Add(occludeRenderables);
        }


        void OnBecameInvisible()
        {
            OccluderEffect.Remove(occludeRenderables);
        }
    }
}
