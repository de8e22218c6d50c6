/*
 * Wraps every renderer under this object, including inactive ones, in an OccludeRenderable tied to
 * this component, and registers the list with OccluderEffect. Disable, destroy and becoming
 * invisible remove the list; enable and becoming visible add it again. On the first activation
 * OnEnable runs before Start, so the list isn't built yet at that point; Start builds and
 * registers it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Profiling;


namespace ZenveVik.OccludedObjects
{
    public class OccludedObject : MonoBehaviour
    {
        private List<OccludeRenderable> occludeRenderables;

        public Renderer[] renderers;

        private void Start()
        {
            RefreshRenderers();
        }

        void RefreshRenderers()
        {
            // Passing true includes renderers on inactive children, which Occluder leaves out.
            renderers = GetComponentsInChildren<Renderer>(true);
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
